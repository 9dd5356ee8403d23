// Stands in for Syncfusion's SfComboBox and its event arguments (Syncfusion.XForms.ComboBox).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

[assembly: InternalsVisibleTo("Host")]

namespace Syncfusion.XForms.ComboBox
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public object Value { get; internal set; }
    }

    public class ValueChangedEventArgs : EventArgs
    {
        public string Value { get; internal set; }
    }

    public class SfComboBox : View
    {
        public static readonly BindableProperty ComboBoxSourceProperty = BindableProperty.Create(nameof(ComboBoxSource), typeof(IEnumerable<string>), typeof(SfComboBox), null, propertyChanged: SourceChanged);
        public static readonly BindableProperty DataSourceProperty = BindableProperty.Create(nameof(DataSource), typeof(IEnumerable), typeof(SfComboBox), null, propertyChanged: SourceChanged);
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SfComboBox), "", BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfComboBox)b).Sync());
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SfComboBox), -1, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfComboBox)b).Select((int)n));
        public static readonly BindableProperty SelectedValueProperty = BindableProperty.Create(nameof(SelectedValue), typeof(object), typeof(SfComboBox), null, BindingMode.TwoWay);
        public static readonly BindableProperty WatermarkProperty = BindableProperty.Create(nameof(Watermark), typeof(string), typeof(SfComboBox), null);
        public static readonly BindableProperty WatermarkColorProperty = BindableProperty.Create(nameof(WatermarkColor), typeof(Color), typeof(SfComboBox), Color.Default);
        public static readonly BindableProperty WatermarkTextProperty = BindableProperty.Create(nameof(WatermarkText), typeof(string), typeof(SfComboBox), null);
        public static readonly BindableProperty WatermarkTextColorProperty = BindableProperty.Create(nameof(WatermarkTextColor), typeof(Color), typeof(SfComboBox), Color.Default);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(SfComboBox), Color.Default);
        public static readonly BindableProperty TextSizeProperty = BindableProperty.Create(nameof(TextSize), typeof(double), typeof(SfComboBox), 14d);
        public static readonly BindableProperty DropDownBackgroundColorProperty = BindableProperty.Create(nameof(DropDownBackgroundColor), typeof(Color), typeof(SfComboBox), Color.Default);
        public static readonly BindableProperty DropDownBorderColorProperty = BindableProperty.Create(nameof(DropDownBorderColor), typeof(Color), typeof(SfComboBox), Color.Default);
        public static readonly BindableProperty DropDownBorderThicknessProperty = BindableProperty.Create(nameof(DropDownBorderThickness), typeof(double), typeof(SfComboBox), 0d);

        bool syncing;

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
        public event EventHandler<ValueChangedEventArgs> ValueChanged;

        public IEnumerable<string> ComboBoxSource { get => (IEnumerable<string>)GetValue(ComboBoxSourceProperty); set => SetValue(ComboBoxSourceProperty, value); }
        public IEnumerable DataSource { get => (IEnumerable)GetValue(DataSourceProperty); set => SetValue(DataSourceProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public object SelectedValue { get => GetValue(SelectedValueProperty); set => SetValue(SelectedValueProperty, value); }
        public string Watermark { get => (string)GetValue(WatermarkProperty); set => SetValue(WatermarkProperty, value); }
        public Color WatermarkColor { get => (Color)GetValue(WatermarkColorProperty); set => SetValue(WatermarkColorProperty, value); }
        public string WatermarkText { get => (string)GetValue(WatermarkTextProperty); set => SetValue(WatermarkTextProperty, value); }
        public Color WatermarkTextColor { get => (Color)GetValue(WatermarkTextColorProperty); set => SetValue(WatermarkTextColorProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public double TextSize { get => (double)GetValue(TextSizeProperty); set => SetValue(TextSizeProperty, value); }
        public Color DropDownBackgroundColor { get => (Color)GetValue(DropDownBackgroundColorProperty); set => SetValue(DropDownBackgroundColorProperty, value); }
        public Color DropDownBorderColor { get => (Color)GetValue(DropDownBorderColorProperty); set => SetValue(DropDownBorderColorProperty, value); }
        public double DropDownBorderThickness { get => (double)GetValue(DropDownBorderThicknessProperty); set => SetValue(DropDownBorderThicknessProperty, value); }

        /// <summary>Empties the text and the selection.</summary>
        public void Clear() => Text = "";

        List<object> Items => ((IEnumerable)ComboBoxSource ?? DataSource)?.Cast<object>().ToList() ?? new List<object>();

        static string TextOf(object item) => item?.ToString();

        // A new source keeps the text's item selected, or selects the index that was set before the items came.
        static void SourceChanged(BindableObject b, object o, object n)
        {
            var box = (SfComboBox)b;
            if (string.IsNullOrEmpty(box.Text) && box.SelectedIndex >= 0) box.Select(box.SelectedIndex); else box.Sync();
        }

        // Text and selection follow each other: the selected item is the one whose text is Text.
        void Sync()
        {
            if (syncing) return;
            var items = Items;
            var index = items.FindIndex(i => TextOf(i) == Text);
            Apply(index, index >= 0 ? items[index] : null, null);
        }

        void Select(int index)
        {
            if (syncing) return;
            var items = Items;
            if (index >= items.Count) Apply(index, null, null);
            else Apply(index, index >= 0 ? items[index] : null, index >= 0 ? TextOf(items[index]) : "");
        }

        void Apply(int index, object item, string text)
        {
            syncing = true;
            try
            {
                SelectedIndex = index;
                SelectedValue = item;
                if (text != null) Text = text;
            }
            finally { syncing = false; }
        }

        /// <summary>The user picks an item by its text, or types a text that no item has.</summary>
        internal void Pick(string value)
        {
            // A disabled box throws here, unlike Syncfusion's combo box, which takes no input
            // while disabled.
            if (!IsEnabled) throw new InvalidOperationException(StyleId + " is disabled");
            var before = SelectedIndex;
            var oldText = Text;
            Text = value;
            if (Text != oldText) ValueChanged?.Invoke(this, new ValueChangedEventArgs { Value = Text });
            if (SelectedIndex >= 0 || before >= 0) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs { Value = SelectedValue });
        }

        internal string Describe()
        {
            var watermark = Watermark ?? WatermarkText;
            var shown = !string.IsNullOrEmpty(Text) ? Text + " " : watermark != null ? "(" + watermark + ") " : "";
            return shown + "[" + string.Join(" | ", Items.Select(TextOf)) + "]";
        }
    }
}
