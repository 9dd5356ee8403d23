/*
 * Builds a new master job from a customer code and picker choices and posts it for the driver and
 * truck saved in the session. Completing the customer entry fetches that customer's pickup,
 * drop-off and cargo type lists and fills the three pickers. Confirm then needs the customer, a
 * pickup and a drop-off. On success it shows the returned value and goes back to the previous
 * page.
 */
using System;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace EvnoTro.TransportScreen
{
    /// <summary>
    /// A new master job for the signed-in driver and truck: the customer's pickup, drop-off and
    /// cargo type lists load when the customer code is entered; Confirm posts a clsTruckingJobModel.
    /// </summary>
    public partial class NewMasterJob : ContentPage
    {
        public NewMasterJob()
        {
            InitializeComponent();
        }

        async void Customer_Completed(object sender, EventArgs e)
        {
            try
            {
                // The code is sent as typed, escaped into the customerCode parameter; each
                // completion replaces the lists of all three pickers.
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getOtherListByCustomerURL(customerEntry.Text), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    clsOtherListByCustomerModel lists = JObject.Parse(response)["Result"].ToObject<clsOtherListByCustomerModel>();
                    pickupPicker.ItemsSource = lists.PickupList;
                    dropoffPicker.ItemsSource = lists.DropoffList;
                    cargoTypePicker.ItemsSource = lists.CargoTypeList;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void Confirm_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Cargo type, DO number and quantity are optional and are left out of this check.
                if (string.IsNullOrEmpty(customerEntry.Text) || pickupPicker.SelectedIndex < 0 || dropoffPicker.SelectedIndex < 0)
                {
                    await DisplayAlert("Error", "Please fill in all the mandatory field.", "OK");
                    return;
                }

                clsKeyValue dropoff = (clsKeyValue)dropoffPicker.SelectedItem;
                // Missing optional fields become defaults: no cargo type gives an empty string, an
                // empty DO gives an empty string, and a quantity like 12a fails parsing and sends
                // 0. The customer code and DO are upper-cased before posting.
                clsTruckingJobModel job = new clsTruckingJobModel
                {
                    CustomerCode = customerEntry.Text.ToUpper(), PickupCode = ((clsKeyValue)pickupPicker.SelectedItem).Key, DropoffCode = dropoff.Key, DropoffName = dropoff.Value,
                    CargoType = (cargoTypePicker.SelectedItem as clsKeyValue)?.Key ?? "", DONo = (doEntry.Text ?? "").ToUpper(), Quantity = int.TryParse(quantityEntry.Text, out int quantity) ? quantity : 0,
                    DriverId = Settings.SessionUserItem.DriverId, TruckId = Settings.SessionUserItem.TruckId
                };
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, job, Settings.SessionBaseURI, ControllerUtil.postNewMasterJobURL(), this);
                clsResponse result = JsonConvert.DeserializeObject<clsResponse>(response);
                if (result.IsGood)
                {
                    // The response's Result value is put into the success message as the new
                    // master job's reference.
                    await DisplayAlert("Success", "Master job " + result.Result + " created.", "OK");
                    // Goes back only on success; a bad response leaves the form filled.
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
