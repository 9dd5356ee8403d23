// Stands in for Syncfusion's SfCheckBox and StateChangedEventArgs (Syncfusion.XForms.Buttons).
using System;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    public class StateChangedEventArgs : EventArgs
    {
        public bool? IsChecked { get; internal set; }
    }

    public class SfCheckBox : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SfCheckBox), null);
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool?), typeof(SfCheckBox), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfCheckBox)b).StateChanged?.Invoke(b, new StateChangedEventArgs { IsChecked = (bool?)n }));
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(SfCheckBox), 14d);
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(SfCheckBox), FontAttributes.None);
        public static readonly BindableProperty CheckedColorProperty = BindableProperty.Create(nameof(CheckedColor), typeof(Color), typeof(SfCheckBox), Color.Default);
        public static readonly BindableProperty UncheckedColorProperty = BindableProperty.Create(nameof(UncheckedColor), typeof(Color), typeof(SfCheckBox), Color.Default);

        public event EventHandler<StateChangedEventArgs> StateChanged;

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public Color CheckedColor { get => (Color)GetValue(CheckedColorProperty); set => SetValue(CheckedColorProperty, value); }
        public Color UncheckedColor { get => (Color)GetValue(UncheckedColorProperty); set => SetValue(UncheckedColorProperty, value); }

        internal void Toggle()
        {
            // A disabled box throws here, unlike Syncfusion's check box, which ignores a tap while
            // disabled.
            if (!IsEnabled) throw new InvalidOperationException(StyleId + " is disabled");
            // This stub only flips between true and false and has no IsThreeState, unlike
            // Syncfusion's check box, where IsThreeState lets a tap reach the indeterminate null
            // state.
            IsChecked = IsChecked != true;
        }

        internal string Describe() => (IsChecked == true ? "[x] " : "[ ] ") + Text;
    }
}
