/*
 * Drives a putaway screen. A pallet ID, typed or scanned, is looked up on the web service, which
 * returns the suggested location and summary lines; the user then confirms a location and check
 * digit and posts the pallet transaction back. The palletTrx field carries the looked-up record
 * from GetPageContent to Confirm_Putaway. reasonList keeps reason keys in the same order as the
 * combo box texts, so a selected index maps back to a key. The reason box's background colour is
 * the flag for whether a reason is required: SetReasonListMandatory sets it and Confirm_Putaway
 * reads it.
 */
using EvnoTro.Models;
using EvnoTro.Models.Warehouse;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Syncfusion.XForms.ComboBox;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XLabs.Forms.Controls;
using ZXing.Net.Mobile.Forms;

namespace EvnoTro.WMS_Screen
{
    public partial class Putaway : ContentPage
    {
        /// <summary>
        /// Replaced on each lookup. Confirm_Putaway edits and posts whatever instance is here, so a
        /// failed lookup leaves a blank record rather than the previous pallet's.
        /// </summary>
        clsPalletTrx palletTrx = new clsPalletTrx();
        /// <summary>
        /// Stays null until the reason list call succeeds. Its order matches
        /// reasonBox.ComboBoxSource, which Confirm_Putaway relies on when it indexes by
        /// SelectedIndex.
        /// </summary>
        List<clsKeyValue> reasonList = null;

        public Putaway()
        {
            this.Title = "Putaway";
            InitializeComponent();

            // Both mode checkboxes are locked when manual barcode entry is not allowed, but scan
            // mode is still switched on by GetReasonListData.
            if (Ultis.Settings.AllowManualBarCode == false)
            {
                chkManual.IsEnabled = false;
                chkScan.IsEnabled = false;
            }

            // Not awaited (async void), so the constructor returns before the reason list arrives,
            // and any failure is reported by the method itself.
            GetReasonListData();
        }

        private async void GetReasonListData()
        {
            try
            {
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(Utils.ControllerUtil.SERVICE_GET, null, Ultis.Settings.SessionBaseURI, Utils.ControllerUtil.getPutawayReasonListURL(), this);

                // The envelope is deserialized once to read IsGood, then the same text is parsed
                // again to pull out the Result array.
                if (response != null && JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    reasonList = JObject.Parse(response)["Result"].ToObject<List<clsKeyValue>>();
                    // Only the display values go to the combo box; the keys stay in reasonList at
                    // the same positions.
                    List<string> tempList = new List<string>();

                    foreach (clsKeyValue reason in reasonList)
                    {
                        tempList.Add(reason.Value);
                    }

                    reasonBox.ComboBoxSource = tempList;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");
            }

            // Runs after the call whether it succeeded or failed, so scan mode is the default once
            // loading ends. This fires Handle_CheckedChanged, which clears chkManual and focuses
            // the pallet entry.
            chkScan.Checked = true;
        }

        /// <summary>
        /// Keeps the two checkboxes mutually exclusive: checking one clears the other. That
        /// programmatic change re-enters this handler for the other box, which then does nothing
        /// because it is no longer checked. Unchecking a box never checks the other one.
        /// </summary>
        private async void Handle_CheckedChanged(object sender, XLabs.EventArgs<bool> e)
        {
            try
            {
                string senderID = (sender as XLabs.Forms.Controls.CheckBox).StyleId;

                switch (senderID)
                {
                    case "chkScan":
                        // True whenever chkScan is checked, whatever chkManual holds.
                        if (chkManual.Checked == true && chkScan.Checked == true || chkScan.Checked == true)
                        {
                            chkManual.Checked = false;
                            palletIdEntry.Focus();
                        }
                        break;
                    case "chkManual":
                        if (chkScan.Checked == true && chkManual.Checked == true || chkManual.Checked == true)
                        {
                            chkScan.Checked = false;
                            palletIdEntry.Focus();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Looks up the pallet currently in palletIdEntry.Text and fills the suggested location and
        /// one label per summary line. Callers do not await it, so its own catch is what reports
        /// errors.
        /// </summary>
        private async void GetPageContent(string palletID)
        {
            // Clears the previous pallet's summary and transaction before the call, so a failed
            // lookup leaves the summary empty while suggestedEntry keeps its old text.
            summaryDescription.Children.Clear();
            palletTrx = new clsPalletTrx();

            try
            {
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(Utils.ControllerUtil.SERVICE_GET, null, Ultis.Settings.SessionBaseURI, Utils.ControllerUtil.getPutawayURL(palletIdEntry.Text), this);

                // Only a good response updates the screen; otherwise the summary stays cleared and
                // no message is shown.
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    palletTrx = JObject.Parse(response)["Result"].ToObject<clsPalletTrx>();

                    suggestedEntry.Text = palletTrx.NewLocation;
                    summaryDescription.Children.Clear();

                    foreach (clsCaptionValue captionValue in palletTrx.Summary)
                    {
                        var valueLabel = new Label();

                        // Caption "Qty" with Value "40" gives "Qty: 40", and an empty caption
                        // shows just the value. An empty value still adds a label, left blank.
                        if (!string.IsNullOrEmpty(captionValue.Caption) && !string.IsNullOrEmpty(captionValue.Value))
                        {
                            valueLabel.Text = captionValue.Caption + ": " + captionValue.Value;
                        }
                        else if (string.IsNullOrEmpty(captionValue.Caption) && !string.IsNullOrEmpty(captionValue.Value))
                        {
                            valueLabel.Text = captionValue.Value;
                        }

                        summaryDescription.Children.Add(valueLabel);
                    }

                    // Moves the user on to confirming the location once the lookup has succeeded.
                    confirmedEntry.Focus();
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }

        }

        /// <summary>
        /// White means the confirmed location equals the suggested one; LightYellow means they
        /// differ. For example, suggested "A-01-02" with confirmed "A-01-03" gives LightYellow, and
        /// Confirm_Putaway then refuses to save until a reason is selected.
        /// </summary>
        private async void SetReasonListMandatory()
        {
            if (suggestedEntry.Text == confirmedEntry.Text)
            {
                reasonBox.BackgroundColor = Color.White;
            }
            else
            {
                reasonBox.BackgroundColor = Color.LightYellow;
            }
        }

        /// <summary>
        /// Enter on the pallet entry starts a lookup, which in scan mode may repeat one that
        /// Handle_TextChanged already started. Enter on the confirmed location re-evaluates whether
        /// a reason is required.
        /// </summary>
        private async void Handle_Completed(object sender, EventArgs e)
        {
            try
            {
                string senderID = (sender as Entry).StyleId;

                switch (senderID)
                {
                    case "palletIdEntry":
                        if (!string.IsNullOrEmpty(palletIdEntry.Text))
                        {
                            // Not awaited, so exceptions after its first await are caught inside
                            // GetPageContent, not by this handler's catch.
                            GetPageContent(palletIdEntry.Text);
                        }
                        break;

                    case "confirmedEntry":
                        SetReasonListMandatory();
                        break;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Leaving a field does the same as Completed, and leaving the confirmed location also
        /// moves focus to the check digit.
        /// </summary>
        private async void Handle_Unfocused(object sender, EventArgs e)
        {
            try
            {
                string senderID = (sender as Entry).StyleId;

                switch (senderID)
                {
                    case "palletIdEntry":
                        if (!string.IsNullOrEmpty(palletIdEntry.Text))
                        {
                            GetPageContent(palletIdEntry.Text);
                        }													
                        break;

                    case "confirmedEntry":

                        SetReasonListMandatory();

                        checkDigitEntry.Focus();													
                        break;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");
            }
        }

        private async void Handle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string senderID = (sender as Entry).StyleId;

                switch (senderID)
                {
                    // Each field shows its clear icon only while it has text.
                    case "palletIdEntry":
                        if (!string.IsNullOrEmpty(palletIdEntry.Text))
                        {
                            palletEntryCancel.IsVisible = true;
                        }
                        else
                        {
                            palletEntryCancel.IsVisible = false;
                        }

                        // Only scan mode looks up on every change, since a scan sets the whole ID
                        // at once. In manual mode, typed input waits for Completed or Unfocused,
                        // so partial IDs are not sent.
                        if (chkScan.Checked == true && !string.IsNullOrEmpty(palletIdEntry.Text))
                        {
                            GetPageContent(palletIdEntry.Text);
                        }
                        break;

                    case "confirmedEntry":

                        if (!string.IsNullOrEmpty(confirmedEntry.Text))
                        {
                            confirmedEntryCancel.IsVisible = true;
                        }
                        else
                        {
                            confirmedEntryCancel.IsVisible = false;
                        }

                        // Re-evaluated on every change so the reason highlight follows the
                        // confirmed location as it is typed.
                        SetReasonListMandatory();
                        break;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");
            }
        }

        private async void Handle_Tapped(object sender, EventArgs e)
        {
            try
            {
                // The two camera icons and the two clear icons are told apart by StyleId.
                string senderID = (sender as Image).StyleId;

                switch (senderID)
                {
                    case "palletScan":
                        // The scanner opens straight away if camera access is granted; otherwise
                        // access is requested and checked again.
                        var statusCamera = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                        if (statusCamera == PermissionStatus.Granted)
                        {
                            BarcodeScan("palletId");
                        }
                        else
                        {
                            await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera);
                            // Blocks on .Result for the second check. If access is still not
                            // granted, iOS shows a prompt and opens the settings page, while other
                            // platforms do nothing further.
                            if (CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera).Result != PermissionStatus.Granted)
                            {
                                if (Device.RuntimePlatform == Device.iOS)
                                {
                                    await DisplayAlert("", "Please grant the permission manually in setting page.", "OK");
                                    DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                                }
                            }
                            else BarcodeScan("palletId");
                        }
                        break;

                    case "confirmScan":
                        var statusCamera2 = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                        if (statusCamera2 == PermissionStatus.Granted)
                        {
                            BarcodeScan("confirmId");
                        }
                        else
                        {
                            await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera);
                            if (CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera).Result != PermissionStatus.Granted)
                            {
                                if (Device.RuntimePlatform == Device.iOS)
                                {
                                    await DisplayAlert("", "Please grant the permission manually in setting page.", "OK");
                                    DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                                }
                            }
                            else BarcodeScan("confirmId");
                        }
                        break;
					case "palletEntryCancel":
                        // Clearing the text fires Handle_TextChanged, which hides this icon.
                        // Unfocus and then Focus put the cursor back in the empty field.
                        palletIdEntry.Text = "";
                        palletIdEntry.Unfocus();
                        palletIdEntry.Focus();
                        break;
                    case "confirmedEntryCancel":
                        confirmedEntry.Text = "";
                        // Unfocus fires Handle_Unfocused, which re-evaluates the reason highlight
                        // and focuses the check digit before Focus returns to this field.
                        confirmedEntry.Unfocus();
                        confirmedEntry.Focus();
                        break;
				}
            }
            catch (Exception ex)
            {
                await DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");
            }
        }

        /// <summary>
        /// Opens the ZXing scanner page. It writes the first result into the pallet entry for
        /// "palletId", or into the confirmed location for any other value.
        /// </summary>
        private async void BarcodeScan(string textBox)
        {
            try
            {
                ZXingScannerPage scanPage = new ZXingScannerPage();
                await Navigation.PushAsync(scanPage);

                scanPage.OnScanResult += (result) => {
                    // Analysis is switched off first so that one scan yields one result.
                    scanPage.IsAnalyzing = false;
                    // The result callback can arrive off the UI thread, so popping the page and
                    // setting text go through the main thread.
                    Device.BeginInvokeOnMainThread(() => {

                        Navigation.PopAsync();

                        if (textBox == "palletId")
                        {
                            // Setting Text fires Handle_TextChanged, which starts the lookup only
                            // when scan mode is on.
                            palletIdEntry.Text = result.Text;
                        }
                        else
                        {
                            confirmedEntry.Text = result.Text;

                            checkDigitEntry.Focus();
                        }

                    });
                };
            }
            catch (Exception ex)
            {
                await DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");
            }
        }

        private async void HandleSelection_Changed(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Saves only when pallet ID, confirmed location and check digit are all filled and, if the
        /// reason box is LightYellow, a reason is selected. A reason box of any colour other than
        /// White or LightYellow is treated as not valid.
        /// </summary>
        private async void Confirm_Putaway(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(palletIdEntry.Text) && !string.IsNullOrEmpty(confirmedEntry.Text) && !string.IsNullOrEmpty(checkDigitEntry.Text))
                {
                    if (reasonBox.BackgroundColor == Color.White || (reasonBox.BackgroundColor == Color.LightYellow && reasonBox.SelectedIndex > -1))
                    {
                        palletTrx.NewLocation = confirmedEntry.Text;
                        // int.Parse throws FormatException for non-numeric input, which the catch
                        // below shows with its type name.
                        palletTrx.CheckDigit = int.Parse(checkDigitEntry.Text);

                        // A reason picked while not required is still sent. With none selected,
                        // ReasonCode keeps whatever the lookup returned.
                        if (reasonBox.SelectedIndex > -1)
                        {
                            palletTrx.ReasonCode = reasonList[reasonBox.SelectedIndex].Key;
                        }

                        // Posts palletTrx as loaded by the lookup, with the user's location, check
                        // digit and reason. A response that is not good leaves the form as it is.
                        if (JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(Utils.ControllerUtil.SERVICE_SET, palletTrx, Ultis.Settings.SessionBaseURI, Utils.ControllerUtil.postSavePutawayURL(), this)).IsGood)
                        {
                            await DisplayAlert("Success", "New putaway recorded.", "OK");

                            // Resetting fires the text handlers. With both suggested and confirmed
                            // now empty, SetReasonListMandatory finds them equal and sets the
                            // reason box back to White.
                            palletIdEntry.Text = "";
                            suggestedEntry.Text = "";
                            confirmedEntry.Text = "";
                            checkDigitEntry.Text = "";
                            checkDigitView.ContainerBackgroundColor = Color.LightYellow;
                            reasonBox.Clear();
                            summaryDescription.Children.Clear();

                            palletIdEntry.Focus();
                        }
                    }
                    else
                    {
                        await DisplayAlert("Error", "Please fill in all the mandatory field.", "OK");
                    }
                }
                else
                {
                    await DisplayAlert("Error", "Please fill in all the mandatory field.", "OK");
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");
            }
        }
    }
}
