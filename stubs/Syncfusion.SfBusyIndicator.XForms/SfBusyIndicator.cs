// Stands in for Syncfusion's SfBusyIndicator (Syncfusion.SfBusyIndicator.XForms): a ContentView that shows whether it is busy.
using System.Runtime.CompilerServices;
using Xamarin.Forms;

[assembly: InternalsVisibleTo("Host")]

namespace Syncfusion.SfBusyIndicator.XForms
{
    public class SfBusyIndicator : ContentView
    {
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(SfBusyIndicator), false);

        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }

        internal string Describe() => IsBusy ? "busy" : "idle";
    }
}
