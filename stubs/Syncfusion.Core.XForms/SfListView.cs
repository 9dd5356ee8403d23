// Stands in for Syncfusion's SfListView and its ItemTappedEventArgs (Syncfusion.ListView.XForms).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public class ItemTappedEventArgs : EventArgs
    {
        /// <summary>
        /// ItemData is the only member of these arguments in this stub, unlike Syncfusion's
        /// ItemTappedEventArgs, which also carries the tapped item's type and position.
        /// </summary>
        public object ItemData { get; internal set; }
    }

    public class SfListView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(SfListView), null);
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfListView), null);

        public event EventHandler<ItemTappedEventArgs> ItemTapped;

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }

        List<object> Items => (ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();

        /// <summary>The user taps item index (0-based).</summary>
        internal void TapRow(int index)
        {
            var items = Items;
            if (index < 0 || index >= items.Count) throw new ArgumentOutOfRangeException(nameof(index), "the list has " + items.Count + " rows");
            ItemTapped?.Invoke(this, new ItemTappedEventArgs { ItemData = items[index] });
        }

        internal IEnumerable<string> DescribeRows()
        {
            foreach (var item in Items)
            {
                var template = ItemTemplate is DataTemplateSelector s ? s.SelectTemplate(item, this) : ItemTemplate;
                if (template == null) { yield return item?.ToString(); continue; }
                var content = template.CreateContent();
                var view = content is ViewCell cell ? cell.View : content as View;
                if (view == null) { yield return item?.ToString(); continue; }
                view.BindingContext = item;
                yield return string.Join(" ", Texts(view));
            }
        }

        static IEnumerable<string> Texts(Element e)
        {
            if (e is VisualElement v && !v.IsVisible) yield break;
            string text = e is Label l ? (l.FormattedText?.ToString() ?? l.Text) : e is Entry en ? en.Text : e is Editor ed ? ed.Text : e is Button b ? b.Text : null;
            if (!string.IsNullOrEmpty(text)) yield return text.Replace("\r\n", " ").Replace('\n', ' ');
            foreach (var child in ((IElementController)e).LogicalChildren)
                foreach (var t in Texts(child)) yield return t;
        }
    }
}
