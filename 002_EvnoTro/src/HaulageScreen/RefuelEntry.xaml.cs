/*
 * Fetches the new-refuel data: captions, vendors, payment modes, card number, cost rate and
 * previous odometer. When the save is tapped it checks the inputs and GPS, then asks the server
 * whether the odometer is acceptable, letting the user continue past a rejection. Finally it posts
 * a clsFuelCost for the session's truck and driver. The loaded data sits in one field that the
 * save reads for its GPS flag and refuel time.
 */
using System;
using System.Globalization;
using System.Linq;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace EvnoTro.HaulageScreen
{
    /// <summary>
    /// A refuel of the session's truck: the new-entry data fills the choices, the odometer reading is
    /// checked by the server, then the entry is saved.
    /// </summary>
    public partial class RefuelEntry : ContentPage
    {
        /// <summary>
        /// Stays null until GetData succeeds, and the save does nothing until then.
        /// </summary>
        clsFuelCostNew fuelCostNew;

        public RefuelEntry(string name, string action)
        {
            InitializeComponent();
            StackLayout titleStackLayout = new StackLayout();
            titleStackLayout.Children.Add(new Label { FontSize = 15, Text = name, TextColor = Color.White });
            titleStackLayout.Children.Add(new Label { FontSize = 10, Text = Settings.SubTitle, TextColor = Color.White });
            NavigationPage.SetTitleView(this, titleStackLayout);
            // GetData is not awaited, so the form shows before its choices are filled.
            GetData();
        }

        async void GetData()
        {
            try
            {
                string jsonData = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getNewFuelCostURL(), this);
                if (JsonConvert.DeserializeObject<clsResponse>(jsonData).IsGood)
                {
                    fuelCostNew = JObject.Parse(jsonData)["Result"].ToObject<clsFuelCostNew>();
                    // A caption with an empty Caption shows its Value alone; otherwise it shows
                    // "Caption : Value".
                    foreach (clsCaptionValue caption in fuelCostNew.Captions.Where(c => c.Display))
                        labelStackLayout.Children.Add(new Label { Text = caption.Caption == "" ? caption.Value : caption.Caption + " : " + caption.Value, FontAttributes = FontAttributes.Bold });
                    vendorPicker.ItemsSource = fuelCostNew.VendorList;
                    paymentModePicker.ItemsSource = fuelCostNew.PaymentModes;
                    fuelCardEntry.Text = fuelCostNew.FuelCardNo;
                    // Written with the invariant culture so the save's invariant parse reads it
                    // back, for example "2.05" rather than "2,05".
                    costRateEntry.Text = fuelCostNew.CostRate.ToString(CultureInfo.InvariantCulture);
                    previousOdometerLabel.Text = "Previous Odometer : " + fuelCostNew.PreviousOdometer;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void btnSave_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (fuelCostNew == null)
                    return;
                // Vendor and payment mode must be chosen, the odometer must be a whole number, and
                // the quantity must be an invariant float; "12.5" passes but "12,5" fails because
                // NumberStyles.Float allows no thousands separator.
                if (vendorPicker.SelectedIndex < 0 || paymentModePicker.SelectedIndex < 0 || !int.TryParse(odometerEntry.Text, out int odometer)
                    || !double.TryParse(quantityEntry.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double quantity))
                {
                    await DisplayAlert("Error", Settings.Language.Equals("English") ? "Please fill in all the field." : "Sila isi semua data yang diperlukan.", "OK");
                    return;
                }
                // An unparsable cost rate is not refused; it leaves costRate at 0.
                double.TryParse(costRateEntry.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double costRate);
                // The GPS check runs only when the loaded data asks for it.
                if (fuelCostNew.Gps && !await DependencyService.Get<CommonFunctionInterface>().ValidateGPSAtConfirm(this))
                    return;

                // CallWebService shows no error for this check, so its message is asked here.
                clsResponse odometerCheck = JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getValidateOdoURL(odometerEntry.Text), this));
                // A passing check goes on silently; a failing one shows the server's message, and
                // answering Yes saves anyway.
                if (!odometerCheck.IsGood && !await DisplayAlert("Odometer", odometerCheck.Message + " Continue?", "Yes", "No"))
                    return;

                // A RefuelDateTime left at default(DateTime) by the server is replaced by the
                // current time.
                clsFuelCost fuelCost = new clsFuelCost
                {
                    TruckId = Settings.SessionUserItem.TruckId,
                    DriverId = Settings.SessionUserItem.DriverId,
                    VendorCode = ((clsKeyValue)vendorPicker.SelectedItem).Key,
                    RefuelDateTime = fuelCostNew.RefuelDateTime == default(DateTime) ? DateTime.Now : fuelCostNew.RefuelDateTime,
                    PaymentMode = ((clsKeyValue)paymentModePicker.SelectedItem).Key == PaymentType.Card ? clsFuelCost.PaymentModeEnum.Card : clsFuelCost.PaymentModeEnum.Cash,
                    Quantity = quantity,
                    CostRate = costRate,
                    Odometer = odometer,
                    FuelCardNo = fuelCardEntry.Text ?? "",
                    VoucherNo = voucherEntry.Text ?? "",
                    OtherRef = otherRefEntry.Text ?? ""
                };
                string jsonData = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, fuelCost, Settings.SessionBaseURI, ControllerUtil.postSaveFuelCostURL(), this);
                if (JsonConvert.DeserializeObject<clsResponse>(jsonData).IsGood)
                {
                    await DisplayAlert("Success", "Record saved successfully.", "OK");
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
