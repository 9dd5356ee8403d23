// Stands in for XLabs' CheckBox (XLabs.Forms.Controls) and XLabs.EventArgs<T>.
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

[assembly: InternalsVisibleTo("Host")]

namespace XLabs
{
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T value) { Value = value; }
        public T Value { get; }
    }
}

namespace XLabs.Forms.Controls
{
    public class CheckBox : View
    {
        public static readonly BindableProperty CheckedProperty = BindableProperty.Create(nameof(Checked), typeof(bool), typeof(CheckBox), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((CheckBox)b).CheckedChanged?.Invoke(b, new EventArgs<bool>((bool)n)));
        public static readonly BindableProperty DefaultTextProperty = BindableProperty.Create(nameof(DefaultText), typeof(string), typeof(CheckBox), null);

        public event EventHandler<EventArgs<bool>> CheckedChanged;

        public bool Checked { get => (bool)GetValue(CheckedProperty); set => SetValue(CheckedProperty, value); }
        public string DefaultText { get => (string)GetValue(DefaultTextProperty); set => SetValue(DefaultTextProperty, value); }

        internal void Toggle()
        {
            if (!IsEnabled) throw new InvalidOperationException(StyleId + " is disabled");
            Checked = !Checked;
        }

        internal string Describe() => (Checked ? "[x] " : "[ ] ") + DefaultText;
    }
}
