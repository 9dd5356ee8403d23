/*
 * Tally-in page that adds pallets one product at a time. A code arrives by typing, pasting or
 * camera scan and is normalised into productCode. A GET for that code then fills the unit, status
 * and default quantity choices. A code containing commas is split by ChopSKU into product, batch
 * and quantity, which makes the batch mandatory. Confirming posts a clsPallet built from the
 * entries, then either opens SerialNo (when the last lookup flagged the product as serial) or
 * clears the form. palletSize, isSerial and gotSplitSKU are shared state left by the latest lookup
 * or split, so a lookup must finish before confirm reads them.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using System.Net.Http;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Linq;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;


using Xamarin.Forms.Xaml;
using Newtonsoft.Json.Linq;
using EvnoTro.Models.Warehouse;
using ZXing.Net.Mobile.Forms;
using EvnoTro.Models;
using EvnoTro.Utils;

namespace EvnoTro.WMS_Screen
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class TallyInByProduct : ContentPage
    {
        /// <summary>
        /// productCode holds the cleaned code sent to the pallet lookup. publicLinkID keys both the
        /// lookup and the post. publicTallyInID is passed on to SerialNo.
        /// </summary>
        public string publicTallyInID, publicLinkID, productCode = "";
        /// <summary>
        /// Batch text taken from the second comma field of a split code by ChopSKU, with hyphens
        /// removed.
        /// </summary>
        public string String01 = "";
        public int qty;
        /// <summary>
        /// First pallet size key from the last successful lookup; it is sent unchanged in every
        /// posted pallet.
        /// </summary>
        public string palletSize;
        /// <summary>
        /// Rebuilt on each successful lookup from the server's keys and bound as the combo box
        /// sources.
        /// </summary>
        private List<string> units = new List<string>();
        private List<string> status = new List<string>();

        /// <summary>
        /// isSerial comes from the last lookup and picks the path taken after confirm. gotSplitSKU
        /// is set by each lookup's splitLabel argument and by ChopSKU.
        /// </summary>
        public bool isSerial, gotSplitSKU;

        public TallyInByProduct(string linkID, string tallyInID)
        {
            InitializeComponent();

            publicTallyInID = tallyInID;
            publicLinkID = linkID;

            this.Title = "Tally In # " + tallyInID;

            // Publishing the string "Done" under this message clears every entry and both combo
            // boxes, including their sources; any other value is ignored.
            MessagingCenter.Subscribe<string>(this, "DoneScanSerialNo", (value) =>
            {
                if (value == "Done")
                {
                    qrCodeEntry.Text = string.Empty;
                    quantityEntry.Text = "0";
                    unitBox.ComboBoxSource = null;
                    unitBox.Text = string.Empty;
                    weightEntry.Text = "0";
                    statusBox.ComboBoxSource = null;
                    statusBox.Text = string.Empty;
                    batchNoEntry.Text = string.Empty;
                }
            });
        }
        /// <summary>
        /// Waits one second before focusing the code entry. When arriving from the check list, it
        /// trims pages below this one from the stack. It then clears the flag so later
        /// reappearances do not trim again.
        /// </summary>
        protected override async void OnAppearing()
        {
            try
            {
                base.OnAppearing();
                await Task.Delay(1000);
                qrCodeEntry.Focus();

                if (EvnoTro.Ultis.Settings.IsFromCheckList)
                {
                    // The loop runs twice, and each pass removes the page just beneath this one
                    // while more than three pages are stacked. With five pages both passes remove
                    // one, leaving three; with four only the first pass does.
                    for (int i = 1; i < 3; i++)
                    {
                        if (Navigation.NavigationStack.Count > 3)
                        {
                            Navigation.RemovePage(this.Navigation.NavigationStack[this.Navigation.NavigationStack.Count - 2]);
                        }
                    }
                }

                EvnoTro.Ultis.Settings.IsFromCheckList = false;
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
        /// <summary>
        /// Looks up pallet defaults for productCode and fills the form from the Result object only
        /// when IsGood is true; otherwise the form is left as it was. Being async void, callers
        /// continue before the reply arrives, so the fields below update later.
        /// </summary>
        private async void GetDropDownValue(bool splitLabel = false)
        {
            // Only a split label's batch is mandatory on confirm; a plain code's is not.
            gotSplitSKU = splitLabel;
            try
            {
                string strResult = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, EvnoTro.Ultis.Settings.SessionBaseURI, ControllerUtil.loadNewPalletURL(publicLinkID, productCode), this);
                clsResponse objResponse = JsonConvert.DeserializeObject<clsResponse>(strResult);
                if (objResponse.IsGood)
                {
                    clsPalletNew record = JObject.Parse(strResult)["Result"].ToObject<clsPalletNew>();

                    unitBox.Text = record.DefaultProductUom;
                    statusBox.Text = record.DefaultStockStatus;
                    // A split label's own quantity stays.
                    if (!splitLabel)
                        quantityEntry.Text = record.DefaultQty.ToString();
                    // Only the first size key is kept. An empty PalletSize list throws here and
                    // the error is shown, after unit, status and quantity were already set but
                    // before the lists are rebuilt.
                    palletSize = record.PalletSize[0].Key;

                    // New lists are created rather than clearing the old ones, so the previously
                    // bound sources are replaced, not mutated.
                    units = new List<string>();
                    status = new List<string>();

                    foreach (clsKeyValue item in record.ProductUom)
                    {
                        units.Add(item.Key);
                    }

                    foreach (clsKeyValue item in record.StockStatus)
                    {
                        status.Add(item.Key);
                    }

                    unitBox.ComboBoxSource = units;
                    statusBox.ComboBoxSource = status;

                    // Read by confirm to decide whether to open SerialNo after a successful post.
                    isSerial = record.IsSerial;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }

        }
        /// <summary>
        /// Pushes the camera scanner page. On a result it pops the scanner on the main thread and
        /// puts non-empty text into qrCodeEntry; an empty result leaves the entry unchanged.
        /// </summary>
        private async void ScanBarCode()
        {
            try
            {
                var scanPage = new ZXingScannerPage();
                await Navigation.PushAsync(scanPage);
                // The result handler is attached only after the push has completed.
                scanPage.OnScanResult += (result) =>
                {
                    // Analysis stops at the first result, so the scanner is popped once.
                    scanPage.IsAnalyzing = false;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PopAsync();

                        if (!string.IsNullOrEmpty(result.Text))
                        {
                            qrCodeEntry.Text = result.Text;
                        }
                    });
                };

            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
           
        }
        /// <summary>
        /// Pressing return in the quantity entry moves focus to the weight entry; other senders do
        /// nothing.
        /// </summary>
        private async void Handle_Completed(object sender, EventArgs e)
        {
            try
            {
                if ((sender as CustomRenderer.CustomEntry).StyleId == "quantityEntry")
                {
                    weightEntry.Focus();
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }

        }
        /// <summary>
        /// Routes taps by the tapped image's StyleId. barcode_icon scans after a camera permission
        /// check, and confirm_icon validates and posts the pallet.
        /// </summary>
        private async void Handle_Tapped(object sender, EventArgs e)
        {
            switch ((sender as Image).StyleId)
            {
                case "barcode_icon":
                    try
                    {
                        var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                        if (status == PermissionStatus.Granted)
                        {
                            ScanBarCode();
                        }
                        else
                        {
                            // After the request, the status is checked again by blocking on
                            // Result. If it is still not granted, only iOS shows a prompt and
                            // opens the settings page; other platforms do nothing.
                            await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera);
                            var request = CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);

                            if (request.Result == PermissionStatus.Granted)
                            {
                                ScanBarCode();
                            }
                            else if (Device.RuntimePlatform == Device.iOS)
                            {
                                await DisplayAlert("", "Please grant the permission manually in setting page.", "OK");
                                DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        await DisplayAlert("Error", ex.Message, "OK");
                    }

                    break;
                case "confirm_icon":
                    try
                    {
                        // All five fields must be non-empty, and the batch is also required only
                        // when gotSplitSKU is set. Example: a split code whose batch was emptied
                        // fails here, while a plain code with no batch passes.
                        if (!String.IsNullOrEmpty(qrCodeEntry.Text) && !String.IsNullOrEmpty(quantityEntry.Text) && !String.IsNullOrEmpty(unitBox.Text) && !String.IsNullOrEmpty(weightEntry.Text) && !String.IsNullOrEmpty(statusBox.Text) && ((gotSplitSKU && !String.IsNullOrEmpty(batchNoEntry.Text)) || !gotSplitSKU))
                        {
                            // Qty and Weight are parsed here, so a quantity such as "2.5" or a
                            // non-numeric weight throws a FormatException that the catch below
                            // shows. Id and PalletId go out empty, and the other string fields,
                            // dates and volume are sent as empty or zero.
                            clsPallet pallet = new clsPallet
                            {
                                Id = "",
                                LinkId = publicLinkID,
                                PalletId = string.Empty,
                                PalletSize = palletSize,
                                Qty = Convert.ToInt32(quantityEntry.Text),
                                Uom = unitBox.Text,
                                StockStatus = statusBox.Text,
                                String01 = batchNoEntry.Text ?? string.Empty,
                                String02 = string.Empty,
                                String03 = string.Empty,
                                String04 = string.Empty,
                                String05 = string.Empty,
                                String06 = string.Empty,
                                ExpiryDate = string.Empty,
                                MfgDate = string.Empty,
                                Volume = 0.0d,
                                Weight = Convert.ToDouble(weightEntry.Text)
                            };

                            if (!String.IsNullOrEmpty(qrCodeEntry.Text))
                            {
                                pallet.ProductCode = qrCodeEntry.Text;
                            }
                            else
                            {
                                pallet.ProductCode = "";
                            }

                            // Posts the pallet to the link's new-pallet URL. A response without
                            // IsGood shows nothing and leaves the form's values in place.
                            string strResult = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, pallet, EvnoTro.Ultis.Settings.SessionBaseURI, ControllerUtil.postNewPalletURL(publicLinkID), this);
                            clsResponse objResponse = JsonConvert.DeserializeObject<clsResponse>(strResult);
                            if (objResponse.IsGood)
                            {
                                await DisplayAlert("Success", "New pallet added.", "OK");
                                clsPallet record = JObject.Parse(strResult)["Result"].ToObject<clsPallet>();
                                // Serial products go to SerialNo with the pallet the server
                                // returned. Others have code, quantity, weight and batch reset and
                                // the code entry refocused, while unit and status keep their last
                                // values.
                                if (isSerial)
                                {
                                    await Navigation.PushAsync(new SerialNo(publicTallyInID, record, 0));
                                }
                                else
                                {
                                    qrCodeEntry.Text = "";
                                    quantityEntry.Text = 0.ToString();
                                    weightEntry.Text = "0";
                                    batchNoEntry.Text = "";

                                    qrCodeEntry.Focus();
                                }
                            }
                        }
                        else
                        {
                            await DisplayAlert("Error", "Please fill in all mandatory field.", "OK");
                        }
                    }
                    catch (Exception ex)
                    {
                        await DisplayAlert("Error", ex.Message, "OK");
                    }

                    break;
            }
        }
        private void Handle_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
        }
        /// <summary>
        /// When focus leaves with text present, comma codes go to ChopSKU and others are cleaned
        /// and looked up. Unlike the text-changed path, weight and batch are not cleared first. The
        /// lookup overwrites quantity with the default and resets gotSplitSKU.
        /// </summary>
        private async void Handle_Unfocused(object sender, FocusEventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(qrCodeEntry.Text))
                {
                    if (qrCodeEntry.Text.Contains(","))
                    {
                        ChopSKU();
                    }
                    else
                    {
                        // Asterisks are removed first, and a result of 20 or more characters keeps
                        // only its first nine. Example: a 24-character code becomes its first 9
                        // characters, while "AB*12" becomes "AB12".
                        if (qrCodeEntry.Text.Replace("*", string.Empty).Length >= 20)
                        {
                            productCode = qrCodeEntry.Text.Replace("*", string.Empty).Substring(0, 9);
                            qrCodeEntry.Text = productCode;
                        }
                        else
                        {
                            productCode = qrCodeEntry.Text.Replace("*", string.Empty);
                            qrCodeEntry.Text = productCode;
                        }

                        GetDropDownValue();
                    }
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }

        }
        /// <summary>
        /// Acts only when the text goes from empty to two or more characters, or grows by more than
        /// one character in a single change; single keystrokes are ignored. Writing the shorter
        /// code back is a shrink, which fails both tests, so that change does not re-enter this
        /// branch.
        /// </summary>
        private async void Handle_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if ((String.IsNullOrEmpty(e.OldTextValue) && e.NewTextValue.Length > 1)
                    || (e.NewTextValue.Length - (e.OldTextValue ?? string.Empty).Length) > 1)
                {
                    if (e.NewTextValue.Contains(","))
                    {
                        await ChopSKU();
                    }
                    else
                    {
                        if (qrCodeEntry.Text.Replace("*", string.Empty).Length >= 20)
                        {
                            productCode = qrCodeEntry.Text.Replace("*", string.Empty).Substring(0, 9);
                            qrCodeEntry.Text = productCode;
                        }
                        else
                        {
                            productCode = qrCodeEntry.Text.Replace("*", string.Empty);
                            qrCodeEntry.Text = productCode;
                        }

                        // Quantity, weight and batch are cleared before the lookup, which then
                        // refills quantity with the product's default.
                        quantityEntry.Text = "0";
                        weightEntry.Text = "0";
                        batchNoEntry.Text = string.Empty;
                        GetDropDownValue();
                    }
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }

        }
        /// <summary>
        /// Splits a comma code into product, batch and quantity. Example: "AB*12,L-7,30.5" gives
        /// product "AB12", batch "L7" and quantity 30, since the fraction is cut at the dot rather
        /// than rounded. Fewer than three fields throws, and the catch shows it after the fields
        /// have already been zeroed.
        /// </summary>
        private async Task ChopSKU()
        {
            try
            {
                quantityEntry.Text = "0";
                weightEntry.Text = "0";
                batchNoEntry.Text = string.Empty;
                // The batch field stays mandatory on confirm until a plain code is taken.
                gotSplitSKU = true;
                // Fields beyond the third are ignored.
                var items = qrCodeEntry.Text.Split(',');
                productCode = items[0].Replace("*", string.Empty);
                String01 = items[1].Replace("-", string.Empty);
                int number;
                string number2 = items[2];
                if (number2.Contains("."))
                {
                    number = Convert.ToInt32(number2.Split('.')[0]);
                }
                else
                {
                    number = Convert.ToInt32(items[2]);
                }

                qrCodeEntry.Text = productCode;
                batchNoEntry.Text = String01;
                quantityEntry.Text = number.ToString();

                // Passing true keeps the quantity taken from the code and leaves gotSplitSKU set,
                // so the batch stays mandatory.
                GetDropDownValue(true);
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }

        }
    }
}
