/*
 * Fetches every truck's position from the server and binds the trucks to the list, building each
 * row's caption from the coordinates and the truck's summary pairs. The constructor starts the
 * first load and pull-to-refresh starts another. Each load ends by turning off the refresh
 * indicator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace EvnoTro.Planner
{
    /// <summary>
    /// Every truck's last position as the server has it, one row a truck (the map is drawn by the
    /// platform's map renderer).
    /// </summary>
    public partial class AllTruckMap : ContentPage
    {
        public AllTruckMap(string name)
        {
            InitializeComponent();
            StackLayout sl = new StackLayout();
            sl.Children.Add(new Label { Text = name, TextColor = Color.White, FontSize = 15 });
            sl.Children.Add(new Label { Text = Settings.SubTitle, TextColor = Color.White, FontSize = 10 });
            NavigationPage.SetTitleView(this, sl);
            GetTrucks();
        }

        void Handle_Refreshing(object sender, EventArgs e)
        {
            GetTrucks();
        }

        async void GetTrucks()
        {
            try
            {
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getTruckPositionURL(), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    List<clsTruckingModel> trucks = JObject.Parse(response)["Result"].ToObject<List<clsTruckingModel>>();
                    // Latitude 3.1, longitude 101.6 and a pair Driver/D1 give 3.1, 101.6 with
                    // Driver: D1 on the next line; a pair with an empty caption adds just its
                    // value.
                    foreach (clsTruckingModel truck in trucks)
                        truck.Caption = truck.Latitude + ", " + truck.Longitude + string.Concat(truck.Summary.Select(s => "\r\n" + (string.IsNullOrEmpty(s.Caption) ? s.Value : s.Caption + ": " + s.Value)));
                    truckList.ItemsSource = trucks;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
            // Outside the try, so the spinner also stops after a failed call or a bad response.
            truckList.IsRefreshing = false;
        }
    }
}
