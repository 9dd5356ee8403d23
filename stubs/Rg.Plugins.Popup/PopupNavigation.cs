// Stands in for Rg.Plugins.Popup's PopupNavigation (Rg.Plugins.Popup.Services): popups go on and off the main page's modal stack.
using System;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public interface IPopupNavigation
    {
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
    }

    public class PopupNavigation : IPopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupNavigation();

        [Obsolete("Use PopupNavigation.Instance.PopAsync")]
        public static Task PopAsync(bool animate = true) => Instance.PopAsync(animate);

        static INavigation Navigation => Application.Current.MainPage.Navigation;

        Task IPopupNavigation.PushAsync(PopupPage page, bool animate)
        {
            if (Navigation.ModalStack.Contains(page)) throw new InvalidOperationException("The page has been pushed already.");
            // Popups go on the main page's modal stack here, unlike Rg.Plugins.Popup, which keeps
            // popups on its own popup stack apart from ModalStack.
            return Navigation.PushModalAsync(page, animate);
        }

        Task IPopupNavigation.PopAsync(bool animate)
        {
            if (!(Navigation.ModalStack.LastOrDefault() is PopupPage)) throw new IndexOutOfRangeException("No Page in PopupStack");
            return Navigation.PopModalAsync(animate);
        }
    }
}
