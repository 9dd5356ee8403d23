using System;
using Xamarin.Forms;

namespace EvnoTro.CustomRenderer
{
    /// <summary>
    /// An Entry whose underline colour can be set.
    /// </summary>
    public class CustomEntry : Entry
    {
        public static readonly BindableProperty LineColorProperty = BindableProperty.Create(nameof(LineColor), typeof(Color), typeof(CustomEntry), Color.Default);

        public Color LineColor
        {
            get { return (Color)GetValue(LineColorProperty); }
            set { SetValue(LineColorProperty, value); }
        }
    }

    /// <summary>
    /// A DatePicker that can be left empty: NullableDate is null until a date is chosen or given,
    /// and a date given or picked is both NullableDate and Date.
    /// </summary>
    public class CustomDatePicker : DatePicker
    {
        public static readonly BindableProperty NullableDateProperty = BindableProperty.Create(nameof(NullableDate), typeof(DateTime?), typeof(CustomDatePicker), null,
            propertyChanged: (picker, oldValue, newValue) => { if (newValue is DateTime date) ((CustomDatePicker)picker).Date = date; });

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == DateProperty.PropertyName)
                NullableDate = Date;
        }

        public DateTime? NullableDate
        {
            get { return (DateTime?)GetValue(NullableDateProperty); }
            set { SetValue(NullableDateProperty, value); }
        }
    }
}

namespace EvnoTro.InputValidation
{
    /// <summary>
    /// Cuts the entry's text to MaxLength characters.
    /// </summary>
    public class MaxLengthValidation : Behavior<Entry>
    {
        public int MaxLength { get; set; }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(bindable);
        }

        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (e.NewTextValue != null && e.NewTextValue.Length > MaxLength)
                ((Entry)sender).Text = e.NewTextValue.Substring(0, MaxLength);
        }
    }
}
