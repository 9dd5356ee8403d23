// Stands in for Syncfusion's SfAutoComplete (Syncfusion.XForms.AutoComplete): a text box with suggestions.
using System;
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.XForms.AutoComplete
{
    public class SfAutoComplete : View
    {
        public static readonly BindableProperty DataSourceProperty = BindableProperty.Create(nameof(DataSource), typeof(IEnumerable), typeof(SfAutoComplete), null);
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SfAutoComplete), "", BindingMode.TwoWay);

        public IEnumerable DataSource { get => (IEnumerable)GetValue(DataSourceProperty); set => SetValue(DataSourceProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

        internal void Pick(string value)
        {
            // A disabled box throws here, unlike Syncfusion's control, which takes no input while
            // disabled.
            if (!IsEnabled) throw new InvalidOperationException(StyleId + " is disabled");
            Text = value;
        }

        internal string Describe() => Text + " [" + string.Join(" | ", (DataSource?.Cast<object>() ?? Enumerable.Empty<object>()).Where(x => x?.ToString().Contains(Text ?? "") == true)) + "]";
    }
}
