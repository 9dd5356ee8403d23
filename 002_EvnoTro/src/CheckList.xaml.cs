/*
 * Shows a list of check items to tick and posts every item with its ticked state against the link
 * id. The short constructor only submits the list and returns to the root page. The longer one
 * keeps a list row, so after a good submit the page flags Settings.IsFromCheckList and pushes the
 * detail page that matches that row's category, with its action taken from the cached main menu.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using EvnoTro.WMS_Screen;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvnoTro
{
    /// <summary>
    /// A check list (Key = category, Value = item): the items are ticked and submitted with the link id.
    /// Opened from a tally row, it then goes on to that row's detail page as the list screen opens it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckList : ContentPage
    {
        readonly string linkId;
        readonly ListItems row;
        readonly ObservableCollection<CheckListItem> items;

        public CheckList(List<clsKeyValue> checkItems, string linkId)
        {
            InitializeComponent();
            Title = "Check List";
            this.linkId = linkId;
            // Keeps its own reference to the collection; a later CheckListViewModel replaces the
            // static field but not this page's items.
            items = new CheckListViewModel(checkItems).Check;
            checkList.ItemsSource = items;
        }

        /// <summary>
        /// Chains to the other constructor first, so the items and link id are set before the row
        /// is kept.
        /// </summary>
        public CheckList(List<clsKeyValue> checkItems, string id, ListItems item) : this(checkItems, id)
        {
            row = item;
        }

        async void Handle_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Every item is sent, ticked or not: e.g. three items with the first two ticked
                // give Results 1, 1, 0.
                var result = items.Select(i => new clsCheckListItem { Key = i.Category, Value = i.Name, Result = i.IsSelected ? 1 : 0 }).ToList();
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, result, Settings.SessionBaseURI, ControllerUtil.postCheckListURL(linkId), this);
                // On a reply that is not good the page stays as it is, so the user can submit
                // again.
                if (!JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                    return;
                // Without a row there is no detail page to go to, so the page returns to the root
                // page.
                if (row == null)
                {
                    await DisplayAlert("Success", "Check list submitted.", "OK");
                    await Navigation.PopToRootAsync();
                    return;
                }
                // The detail page removes this page from the stack when it sees the flag.
                Settings.IsFromCheckList = true;
                // Null when no cached main menu entry has this row's category as its Id; the
                // detail page then receives a null action.
                string action = App.Database.GetMainMenu("MainMenu").FirstOrDefault(m => m.Id == row.Category)?.Action;
                switch (row.Category)
                {
                    case "TallyInPallet":
                        await Navigation.PushAsync(new WMS_DetailsPage(ControllerUtil.loadTallyInPalletDetailURL(row.Id), row, action));
                        break;
                    case "TallyOut":
                        await Navigation.PushAsync(new WMS_DetailsPage(ControllerUtil.loadTallyOutDetailURL(row.Id), row, action));
                        break;
                    case "TallyInProduct":
                        // Passes the summary's first block, before the first blank line:
                        // "A\r\n\r\nB" gives "A". A null Summary throws here and reaches the
                        // catch.
                        await Navigation.PushAsync(new TallyInByProduct(row.Id, row.Summary.Split("\r\n\r\n")[0]));
                        break;
                    // Any category not named above opens the tally-in detail page.
                    default:
                        await Navigation.PushAsync(new WMS_DetailsPage(ControllerUtil.loadTallyInDetailURL(row.Id), row, action));
                        break;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
