/*
 * Shows the day's cash summary from the server and posts the amount the user types as the
 * check-out. The constructor starts the fetch without waiting, so the page shows first and the
 * labels fill in when the reply arrives. The button handler sends the entered amount and closes
 * the page only once the server accepts it.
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
    /// Daily cash check-out: the day's takings as the server counts them, and the cash handed in.
    /// </summary>
    public partial class CheckOut : ContentPage
    {
        public CheckOut()
        {
            InitializeComponent();
            // async void: errors are handled inside GetDailyCash, since nothing here can await or
            // catch them.
            GetDailyCash();
        }

        async void GetDailyCash()
        {
            try
            {
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getDailyCashURL(), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    // A row with an empty caption shows its value alone; otherwise e.g. Caption
                    // "Total", Value "120.00" becomes "Total: 120.00".
                    foreach (clsCaptionValue row in JObject.Parse(response)["Result"].ToObject<List<clsCaptionValue>>())
                        cashDesc.Children.Add(new Label { Text = string.IsNullOrEmpty(row.Caption) ? row.Value : row.Caption + ": " + row.Value });
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void Handle_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(cashEntry.Text))
                {
                    await DisplayAlert("Error", "Please fill in all the field.", "OK");
                    return;
                }
                // Parsed with the phone's current culture; text such as "12a" throws
                // FormatException and is shown as an error alert.
                double cash = Convert.ToDouble(cashEntry.Text);
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, cash, Settings.SessionBaseURI, ControllerUtil.postCheckOutURL(), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    await DisplayAlert("Success", "Check out success.", "OK");
                    // Leaving the page happens only on a good reply; otherwise the user stays here
                    // with the amount still typed.
                    await Navigation.PopAsync();
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
