// Stands in for Rg.Plugins.Popup's PopupPage (Rg.Plugins.Popup.Pages): a ContentPage shown over the current page.
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
    }
}
