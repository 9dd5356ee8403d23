/*
 * Records a counted quantity for a stock code at a chosen location. On construction the page
 * fetches the location names for the combo box, and choosing one stores it in locationChosen. A
 * typed or scanned stock code is checked against the description service, and only a good result
 * shows the description, the quantity field and the Confirm button. ValidateQuantity rejects minus
 * signs, decimal points and a bare zero as the user types. Confirm sends the location, code and
 * quantity in one GET request and, on success, resets the page through Clear.
 */
using System;
using System.Collections.Generic;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.ComboBox;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace EvnoTro.FleetScreen
{
    public partial class StockTake : ContentPage
    {
        /// <summary>
        /// Filled from the service response and used as the combo box source; it stays empty when
        /// the fetch fails.
        /// </summary>
        private List<string> locationList = new List<string>();

        /// <summary>
        /// Empty until the user picks a location, and Confirm refuses to send while it is empty.
        /// </summary>
        private string locationChosen = "";

        private bool triggerTextChange = true;

        public StockTake()
        {
            InitializeComponent();

            Title = "Stock Take";
            // getLocationList is async void, so the constructor does not wait for it; the combo
            // box gets its items whenever the response arrives.
            getLocationList();
            locationChosen = string.Empty;
        }

        /// <summary>
        /// Method to retrieve location dropdown list.
        /// </summary>
        private async void getLocationList()
        {
            try
            {
                // The location list comes from a GET with no parameters beyond the session's base
                // address.
                var response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getStockTakeLocationListURL(), this);

                clsResponse data = JsonConvert.DeserializeObject<clsResponse>(response);

                if (response != null && data.IsGood)
                {
                    JObject json = JObject.Parse(response);
                    // Result is read as a JSON array of strings, one per location name.
                    locationList = json["Result"].ToObject<List<string>>();
                    locationComboBox.ComboBoxSource = locationList;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Dropdown change handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private async void HandleSelection_Changed(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            // The selected value is kept as text, and Confirm sends it as the location.
            locationChosen = e.Value.ToString();
        }

        /// <summary>
        /// Button click handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private async void Handle_Clicked(object sender, EventArgs e)
        {
            try
            {
                var btnClicked = sender as SfButton;

                // Three buttons share this handler and are told apart by StyleId; a StyleId
                // matching none of them does nothing.
                if (btnClicked.StyleId == "btnCheck")
                {
                    if (!String.IsNullOrEmpty(stockCodeEntry.Text))
                        Check();
                    else
                    {
                        await DisplayAlert("Error", "Please key in stock code.", "OK");
                    }
                }
                else if (btnClicked.StyleId == "btnClear")
                {
                    Clear();
                }
                else if (btnClicked.StyleId == "btnConfirm")
                {
                    Confirm();
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        [Obsolete]
        /// <summary>
        /// Barcode scan handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private async void Handle_Tapped(object sender, EventArgs e)
        {
            try
            {
                // Permission is requested only when it is not already granted, and the status is
                // read again after the request to decide whether to scan.
                var statusCamera = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);

                if (statusCamera != PermissionStatus.Granted)
                {
                    await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera);

                    if (CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera).Result != PermissionStatus.Granted)
                    {
                        // Outside iOS, a refused permission ends here without any message.
                        if (Device.RuntimePlatform == Device.iOS)
                        {
                            await this.DisplayAlert("", "Please grant the permission manually in setting page.", "OK");
                            DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                        }
                    }
                    else
                        ScanBarCode();
                }
                else
                    ScanBarCode();
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Method to perform barcode scan.
        /// </summary>
        private async void ScanBarCode()
        {
            try
            {
                var scanPage = new ZXingScannerPage();
                await Navigation.PushAsync(scanPage);
                // Analysis is switched off at the first result. The rest runs on the main thread,
                // where the scanner is popped, the code is written and the lookup starts.
                scanPage.OnScanResult += (result) =>
                {
                    scanPage.IsAnalyzing = false;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PopAsync();
                        stockCodeEntry.Text = result.Text;
                        Check();
                    });
                };
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Event handler for quantity field validation.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private async void ValidateQuantity(object sender, TextChangedEventArgs e)
        {
            // The checks run in this order on each change: a minus sign anywhere clears the field,
            // a decimal point puts back the previous text, and exactly "0" clears the field. For
            // example, typing "5" then "." turns "5." back into "5", while "05" passes because
            // only the whole text "0" is refused.
            if (e.NewTextValue.Contains("-"))
            {
                await DisplayAlert("Error", "Negative number is not allowed!", "OK");
                // Emptying the field raises this handler again with "", which passes all three
                // checks.
                quantityEntry.Text = string.Empty;
            }
            else if (e.NewTextValue.Contains("."))
            {
                await DisplayAlert("Error", "Decimal number is not allowed!", "OK");
                // OldTextValue can be null on the first change, so an empty string is used in that
                // case.
                quantityEntry.Text = e.OldTextValue ?? string.Empty;
            }
            else if (e.NewTextValue == "0")
            {
                await DisplayAlert("Error", "Quantity cannot be 0!", "OK");
                quantityEntry.Text = string.Empty;
            }
        }

        /// <summary>
        /// Validation for stock code.
        /// </summary>
        private async void Check()
        {
            try
            {
                var code = stockCodeEntry.Text;

                // The stock code is built into the description URL, and the Caption of the
                // returned row is shown as the description.
                var response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getStockCodeDescriptionURL(code), this);

                clsResponse data = JsonConvert.DeserializeObject<clsResponse>(response);

                // Quantity and Confirm appear only after a good lookup. A failed lookup hides them
                // again, so no stock take is posted for a code that was not found.
                if (response != null && data.IsGood)
                {
                    JObject json = JObject.Parse(response);
                    var obj = json["Result"].ToObject<clsDataRow>();
                    descriptionEditor.Text = obj.Caption;
                    descriptionEditor.IsVisible = true;
                    quantityView.IsVisible = true;
                    btnConfirm.IsVisible = true;
                }
                else
                {
                    descriptionEditor.IsVisible = false;
                    quantityView.IsVisible = false;
                    btnConfirm.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Clear all entries.
        /// </summary>
        private async void Clear()
        {
            // Resets the page to its state before a lookup. The three text fields are emptied, the
            // lookup results and Confirm are hidden, and the cursor goes back to the code entry.
            // The chosen location is kept, so several items can be counted at the same location.
            triggerTextChange = false;
            stockCodeEntry.Text = string.Empty;
            descriptionEditor.Text = string.Empty;
            quantityEntry.Text = string.Empty;
            stockCodeEntry.Focus();
            descriptionEditor.IsVisible = false;
            quantityView.IsVisible = false;
            btnConfirm.IsVisible = false;
        }

        /// <summary>
        /// Method to confirm stock take.
        /// </summary>
        private async void Confirm()
        {
            try
            {
                // All three values must be non-empty: the location comes from the combo box
                // selection and the quantity from the validated entry.
                if (!String.IsNullOrEmpty(locationChosen) && !String.IsNullOrEmpty(stockCodeEntry.Text) && !String.IsNullOrEmpty(quantityEntry.Text))
                {
                    // The stock take is sent as a GET whose URL, built by
                    // ControllerUtil.postStockTakeURL, carries the location, code and quantity.
                    var response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.postStockTakeURL(locationChosen, stockCodeEntry.Text, quantityEntry.Text), this);

                    clsResponse data = JsonConvert.DeserializeObject<clsResponse>(response);

                    // Only a good response shows the success message and clears the page;
                    // otherwise the entries stay in place for another try.
                    if (response != null && data.IsGood)
                    {
                        await DisplayAlert("Success", "Record updated successfully.", "OK");
                        Clear();
                    }
                }
                else
                {
                    await DisplayAlert("Error", "Please fill in all the mandatory field.", "OK");
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
