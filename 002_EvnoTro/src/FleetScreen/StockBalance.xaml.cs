/*
 * Looks up the balance of one stock code and shows it as text. A code comes from typing plus the
 * Check button or from a camera scan, and both paths end in Check. Check calls the stock balance
 * service through the platform's common-function service and writes each summary row into the
 * summary editor. The scan path first checks camera permission and asks for it when it is missing;
 * on iOS, a refusal sends the user to the settings page. The other button empties the code and the
 * summary and hides the summary until the next good lookup.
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
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace EvnoTro.FleetScreen
{
    public partial class StockBalance : ContentPage
    {
        private int denyRetry;

        private bool triggerTextChange = true;

        private Dictionary<Permission, PermissionStatus> openWith = new Dictionary<Permission, PermissionStatus>();

        public string initialStockCode = "";

        public StockBalance()
        {
            InitializeComponent();

            Title = "Stock Balance";
            // Records the text the XAML gave the entry before any user input; the field is public,
            // so other code can read it.
            initialStockCode = stockCodeEntry.Text;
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
                // Buttons are told apart by StyleId: "btnCheck" runs the lookup, and any other
                // button wired to this handler clears the page. A sender that is not an SfButton
                // makes the cast null, and the exception that follows is shown as an error alert.
                if ((sender as SfButton).StyleId == "btnCheck")
                {
                    // An empty or null code is refused with an alert, and no service call is made.
                    if (!String.IsNullOrEmpty(stockCodeEntry.Text))
                        Check();
                    else
                    {
                        await DisplayAlert("Error", "Please key in stock code.", "OK");
                    }
                }
                else
                {
                    // Clearing empties both fields, hides the summary and puts the cursor back in
                    // the code entry, ready for the next code.
                    triggerTextChange = false;
                    stockCodeEntry.Text = string.Empty;
                    summaryEditor.Text = string.Empty;
                    stockCodeEntry.Focus();
                    summaryEditor.IsVisible = false;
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
                triggerTextChange = true;
                var statusCamera = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);

                // Permission is requested only when it is not already granted; after the request
                // the status is read again to decide whether to scan.
                if (statusCamera != PermissionStatus.Granted)
                {
                    await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera);

                    if (CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera).Result != PermissionStatus.Granted)
                    {
                        // On platforms other than iOS, a refusal ends here without any message.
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
                // The handler is attached after the push completes, and a result arriving before
                // that is not seen. It stops the analysis at the first result, so a code still in
                // view is not read again while the pop waits for the main thread.
                scanPage.OnScanResult += (result) =>
                {
                    scanPage.IsAnalyzing = false;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // The scanner page is popped before the code is written, so the user is
                        // back on this page when Check starts its lookup.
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
        /// Method to retrieve the balance of the stock code.
        /// </summary>
        private async void Check()
        {
            try
            {
                var code = stockCodeEntry.Text;

                // The request is a GET to the session's base address, with the stock code built
                // into the URL by ControllerUtil.
                var response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getStockBalanceURL(code), this);

                clsResponse data = JsonConvert.DeserializeObject<clsResponse>(response);

                // A null response leaves the summary exactly as it was.
                if (response != null)
                {
                    if (data.IsGood)
                    {
                        var balance = "";
                        JObject json = JObject.Parse(response);

                        var dataRow = json["Result"].ToObject<clsDataRow>();

                        // Each summary row becomes one line: a row with an empty caption shows
                        // only its value, and any other row shows "Caption: Value". For example,
                        // rows ("On hand", "12") and ("", "Bin A3") give "On hand: 12\nBin A3\n".
                        foreach (var temp in dataRow.Summary)
                        {
                            if (temp.Caption.Equals(""))
                            {
                                balance = balance + temp.Value + "\n";
                            }
                            else
                            {
                                balance = balance + temp.Caption + ": " + temp.Value + "\n";
                            }
                        }

                        summaryEditor.Text = balance;
                        summaryEditor.IsVisible = true;
                    }
                    else
                    {
                        // A lookup that the service marks as not good clears and hides any earlier
                        // summary, so an old balance is not left showing.
                        summaryEditor.Text = string.Empty;
                        summaryEditor.IsVisible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
