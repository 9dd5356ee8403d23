/*
 * Lists the stops and fares of one named trip, loaded from the server. The constructor builds a
 * two-line title from the trip name and Settings.SubTitle, then starts the fetch without waiting.
 */
using System;
using System.Collections.Generic;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace EvnoTro.BusTicketing
{
    /// <summary>
    /// The stops of the trip the menu entry names (inbound or outbound) with each stop's fare.
    /// </summary>
    public partial class StopsList : ContentPage
    {
        readonly string tripName;

        public StopsList(string name)
        {
            InitializeComponent();
            // Must be set before GetStops runs, because GetStops builds its URL from it.
            tripName = name;
            StackLayout sl = new StackLayout();
            sl.Children.Add(new Label { Text = name, TextColor = Color.White, FontSize = 15 });
            sl.Children.Add(new Label { Text = Settings.SubTitle, TextColor = Color.White, FontSize = 10 });
            NavigationPage.SetTitleView(this, sl);
            GetStops();
        }

        async void GetStops()
        {
            try
            {
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getStopsListURL(tripName), this);
                // When the reply is not good the list keeps no items and no message is shown here.
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                    stopsList.ItemsSource = JObject.Parse(response)["Result"].ToObject<List<clsBusStop>>();
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
