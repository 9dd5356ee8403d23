using EvnoTro.Models;
using EvnoTro.Ultis;
using Xamarin.Forms;

namespace EvnoTro
{
    /// <summary>
    /// Draws a ListItems row. On the main menu (Settings.List "Main_Menu") a row is the entry's name
    /// over its cached captioned summaries ("Caption: Value"); on any other list it is the row's
    /// summary text on its background colour.
    /// </summary>
    public class CustomListViewCell : ViewCell
    {
        readonly INavigation navigation;

        public CustomListViewCell()
        {
        }

        public CustomListViewCell(INavigation navigation)
        {
            this.navigation = navigation;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            ListItems item = BindingContext as ListItems;
            if (item == null)
                return;
            StackLayout stack = new StackLayout { Padding = new Thickness(15, 10) };
            string background = item.Background;
            if (Settings.List == "Main_Menu")
            {
                stack.Children.Add(new Label { Text = item.Name, FontSize = 18, FontAttributes = FontAttributes.Bold, TextColor = Color.Black });
                foreach (SummaryItems summary in App.Database.GetSummarysAsync(item.Id, item.Category))
                {
                    background = summary.BackColor;
                    if (summary.Display && !string.IsNullOrEmpty(summary.Caption))
                        stack.Children.Add(new Label { Text = summary.Caption + ": " + summary.Value, TextColor = Color.Black });
                }
            }
            else
            {
                stack.Children.Add(new Label { Text = item.Summary, TextColor = Color.Black });
            }
            if (!string.IsNullOrEmpty(background))
                stack.BackgroundColor = Color.FromHex(background);
            View = stack;
        }
    }
}
