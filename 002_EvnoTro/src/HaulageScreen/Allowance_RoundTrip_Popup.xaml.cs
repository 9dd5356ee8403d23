/*
 * Offers two next steps from a popup: opening the allowance list or starting a round-trip
 * collection. Both buttons close the popup first, then push the next page onto the navigation
 * stack passed in rather than the popup's own. The round-trip button is visible only when
 * gotRoundTrip is false. When the user's GetGPS setting is on, its page opens only after a
 * location-permission check passes and the geolocator reports location enabled.
 */
using System;
using EvnoTro.Ultis;
using Plugin.Geolocator;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvnoTro.HaulageScreen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Allowance_RoundTrip_Popup : PopupPage
    {
        private readonly INavigation publicNavigation;
        public string publicID;
        public string publicDate;

        public Allowance_RoundTrip_Popup(bool gotRoundTrip, string date, string id, INavigation navigation)
        {
            InitializeComponent();
            publicDate = date;
            publicID = id;
            publicNavigation = navigation;

            if (!gotRoundTrip)
            {
                btnRoundTrip.IsVisible = true;
            }
        }

        async void btnAllowanceClick(object sender, EventArgs e)
        {
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(true);
            // An empty summary leaves the allowance page's summary block hidden.
            await publicNavigation.PushAsync(new AllowanceChargeList(publicDate, publicID, ""));
        }

        async void btnRoundTripClick(object sender, EventArgs e)
        {
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(true);

            if (Settings.SessionUserItem.GetGPS)
            {
                // When the permission check fails, nothing is pushed and no message follows here.
                if (await DependencyService.Get<CommonFunctionInterface>().CheckLocationPermissionAtMainMenu(Application.Current.MainPage))
                {
                    var locator = CrossGeolocator.Current;
                    if (locator != null && locator.IsGeolocationEnabled)
                    {
                        await publicNavigation.PushAsync(new RoundTripCollection(publicID));
                    }
                    else
                    {
                        await Application.Current.MainPage.DisplayAlert("Error", "Please enable GPS or Location Service.", "OK");
                    }
                }
            }
            else
            {
                await publicNavigation.PushAsync(new RoundTripCollection(publicID));
            }
        }
    }
}
