// Stands in for Syncfusion's SfButton (Syncfusion.XForms.Buttons): a Xamarin.Forms Button.
using System.Runtime.CompilerServices;
using Xamarin.Forms;

[assembly: InternalsVisibleTo("Host")]

namespace Syncfusion.XForms.Buttons
{
    public class SfButton : Button
    {
    }
}
