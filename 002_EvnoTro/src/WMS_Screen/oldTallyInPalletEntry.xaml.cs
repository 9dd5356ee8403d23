/*
 * Tally-in page for one warehouse item. On construction it shows the item description and fetches
 * from the web service the pallet sizes, units, stock statuses and a list of extra attributes,
 * then builds one grid row per attribute holding a text entry or a date picker. A pallet
 * reference, typed or scanned, is looked up on the service to prefill and enable the fields; for
 * the DALDANIA and EVMEVO actions it is also cut into fields by fixed character positions. The
 * generated controls are found again by a StyleId equal to the attribute key, mostly through
 * SearchControl. Tapping the confirm icon checks the mandatory fields, posts the pallet and clears
 * the per-pallet fields for the next one. Scanning pushes a ZXing scanner page and pops it once a
 * result is handled; the static comeOutFromScanner flag carries a default-path scan into
 * OnAppearing.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Acr.UserDialogs;
using EvnoTro.Models;
using EvnoTro.Models.Warehouse;
using EvnoTro.CustomRenderer;
using EvnoTro.Ultis;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;

namespace EvnoTro.WMS_Screen
{
    public partial class oldTallyInPalletEntry : ContentPage
    {
        public static string inputFrom = "";
        /// <summary>
        /// Static, so every instance of the page shares it; the default scan path sets it to true
        /// just before popping the scanner, and OnAppearing resets it to false and then looks up
        /// the scanned reference.
        /// </summary>
        public static bool comeOutFromScanner = false;
        /// <summary>
        /// Tally-in id put into every service URL this page builds: loading the options, looking up
        /// a reference and posting a pallet.
        /// </summary>
        private string id;
        private string productSKU;
        /// <summary>
        /// Selects the per-action rules: EVMEVO and DALDANIA references are cut at fixed positions,
        /// and BARRYNEW keeps only the last 10 characters of String01; any other value takes the
        /// default paths.
        /// </summary>
        private string actionID;

        /// <summary>
        /// New pallet model. We're going to update the response to this model.
        /// </summary>
        private clsPalletNew newPallet;

        /// <summary>
        /// Last text entry created while building attribute rows; it is reset to null for each
        /// attribute so only the current row's control is styled, and it is read right after the M3
        /// row is added to set that entry's keyboard.
        /// </summary>
        private CustomEntry customEntry;

        /// <summary>
        /// Last date picker created while building attribute rows, reset to null for each attribute
        /// like customEntry.
        /// </summary>
        private CustomDatePicker customDatePicker;

        /// <summary>
        /// Item being tallied: its ProductCode heads the title, is sent when no reference applies
        /// and must equal an EVMEVO back number; its ProductLinkId goes into the service URLs.
        /// </summary>
        private clsWhsItem productPallet = new clsWhsItem();
        private string productID;
        private bool scanAgain;
        /// <summary>
        /// Set from the first 16 characters of a DALDANIA reference when PalletScan or
        /// Handle_TextChanged cuts it.
        /// </summary>
        private string productCode;

        #region List initialization
        /// <summary>
        /// Size list. It wont have anything if not fetched.
        /// </summary>
        private List<string> sizes = new List<string>();

        /// <summary>
        /// Unit list. It wont have anything if not fetched.
        /// </summary>
        private List<string> units = new List<string>();

        /// <summary>
        /// Stock status list. It wont have anything if not fetched.
        /// </summary>
        private List<string> status = new List<string>();

        /// <summary>
        /// Checking necessary for mandatory fields.
        /// </summary>
        private List<bool> checkField = new List<bool>();
        /// <summary>
        /// Copy of the pallet reference taken in Handle_TextChanged before the DALDANIA cut.
        /// </summary>
        private string userInput = "";

        #endregion

        /// <summary>
        /// Builds the page for one item; the tally-in id and action are kept for later calls, and
        /// the attribute grid fills in asynchronously after the constructor returns.
        /// </summary>
        public oldTallyInPalletEntry(clsWhsItem product, string tallyInID, string action)
        {
            InitializeComponent();
            id = tallyInID;
            actionID = action;
            productPallet = product;

            #region Set page detail on launch
            Title = "Tally In # " + productPallet.ProductCode;
            palletDesc.Children.Clear();
            // CRLF is first turned into a tab so both separators split the same way; for example
            // "A\r\nB\tC" gives three labels, A, B and C.
            var words = productPallet.Description.Replace("\r\n", "\t").Split('\t');
            foreach (var word in words)
            {
                var dynamicLabel = new Label();
                // An empty piece, from two separators in a row or one at either end, still gets a
                // label, bold and with no text, so it shows as a gap.
                if (word == "")
                {
                    dynamicLabel.Text = word;
                    dynamicLabel.FontAttributes = FontAttributes.Bold;
                }
                else
                {
                    dynamicLabel.Text = word;
                }

                palletDesc.Children.Add(dynamicLabel);
            }

            // Async void and not awaited: the constructor returns before the options and attribute
            // rows arrive, so the controls those rows create exist only after the service replies.
            GetNewPalletList();
            #endregion
        }

        /// <summary>
        /// Runs when the page is first shown and again whenever a scanner page pushed from here is
        /// popped.
        /// </summary>
        protected async override void OnAppearing()
        {
            try
            {
                base.OnAppearing();

                if (comeOutFromScanner == false)
                {
                    // When not coming back from a default scan, focus moves to the pallet
                    // reference field one second after the page appears.
                    await Task.Delay(1000);
                    palletNo.Focus();
                }
                else
                {
                    comeOutFromScanner = false;
                    // The lookup is started without await, so OnAppearing returns before its reply
                    // is handled.
                    PopuateDataToRespectiveField(palletNo.Text);
                }
            }
            catch (System.Exception)
            { }
        }

        /// <summary>
        /// Return on a field moves focus along a fixed chain, quantity then String01 through
        /// String06, and String06 ends it. For the pallet field, a non-empty reference is looked
        /// up; an empty one means a pallet without a reference, so every field is enabled and focus
        /// goes to quantity.
        /// </summary>
        private async void Handle_Completed(object sender, System.EventArgs e)
        {
            var entry = sender as CustomEntry;
            if (entry.StyleId== "quantity")
            {
                // If the service sent no String01 attribute there is no such control,
                // SearchControl does nothing, and focus stays where it is.
                SearchControl("String01", "Focus","");
            }
            
            else if(entry.StyleId== "String01")
            SearchControl("String02", "Focus", "");
            
            else if (entry.StyleId == "String02")
                SearchControl("String03", "Focus", "");
            else if (entry.StyleId == "String03")
                SearchControl("String04", "Focus", "");
            else if (entry.StyleId == "String04")
                SearchControl("String05", "Focus", "");
            else if (entry.StyleId == "String05")
                SearchControl("String06", "Focus", "");
            else if (entry.StyleId == "palletNo")
            {
                if(!string.IsNullOrEmpty(palletNo.Text))
                {
                    await PopuateDataToRespectiveField(palletNo.Text);
                    
                }
                else
                {
                    quantity.IsEnabled = true;
                    unitBox.IsEnabled = true;
                    statusBox.IsEnabled = true;
                    sizeBox.IsEnabled = true;
                    confirm_icon.Source = "confirm.png";
                    // Enabled is applied to every generated key; keys with no row are passed over
                    // inside SearchControl.
                    List<string> dList = new List<string> { "String01", "String02", "String03", "String04", "String05", "String06",
                    "ExpiryDate","MfgDate","M3","KG"
                };

                    foreach (string controlID in dList)
                    {
                        SearchControl(controlID, "Enabled", "");
                    }
                    quantity.Focus();
                }
                


            }
        }

        /// <summary>
        /// Changing the respective value if both SizeBox and UnitBox found.
        /// </summary>
        private void Handle_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            // Only the unit box reacts. Every size whose text after the first '(' contains the
            // unit text is assigned in turn, so the last match wins; e.g. unit CTN picks a size
            // shown as "Pallet (CTN)". A size with no '(' makes the index step throw.
            var box = sender as Syncfusion.XForms.ComboBox.SfComboBox;
            if (box.StyleId == "unitBox")
            {
                foreach (var size in sizeBox.ComboBoxSource)
                {
                    if ((size as string).Split('(')[1].Contains(unitBox.Text))
                    {
                        sizeBox.Text = size as string;
                    }
                }
            }
        }

        /// <summary>
        /// Get the pallet list. Identify which ListUom is Pallet Size and Product Uom.
        /// </summary>
        private async void GetNewPalletList()
        {
            try
            {
                // GET on the new-pallet URL for this tally-in id and the item's link id; the reply
                // is first read as a clsResponse to check IsGood, and only then is its Result read
                // as the pallet options.
                string viewPalletResponse = await DependencyService.Get<CommonFunctionInterface>()
                         .CallWebService(Utils.ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI,
                              Utils.ControllerUtil.loadNewPalletURL(id, productPallet.ProductLinkId), this);
                clsResponse response = JsonConvert.DeserializeObject<clsResponse>(viewPalletResponse);
                if (response.IsGood == true)
                {
                    newPallet = JObject.Parse(viewPalletResponse)["Result"].ToObject<clsPalletNew>();
                    // Service defaults fill the unit and status boxes before their item lists are
                    // assigned further down.
                    unitBox.Text = newPallet.DefaultProductUom;
                    statusBox.Text = newPallet.DefaultStockStatus;

                    //Getting the pallet size.
                    foreach (var size in newPallet.PalletSize)
                    {
                        // sizes keeps the order of newPallet.PalletSize, which the confirm step
                        // relies on to map the shown value back to its key by index.
                        sizes.Add(size.Value);

                        //Switching sizeBox value if it compatible with unitBox.

                        if (size.Value.Split('(')[1].Contains(newPallet.DefaultProductUom))
                        {
                            sizeBox.Text = size.Value;
                        }
                    }

                    //Populate spinner for UOM according from response.
                    foreach (var uom in newPallet.ProductUom)
                    {
                        // For EVMEVO only PCS is offered and selected, and the loop stops there.
                        // Any units listed before PCS remain in the list too.
                        if (actionID == "EVMEVO" && uom.Key == "PCS")
                        {
                            unitBox.Text = uom.Key;
                            units.Add(uom.Key);
                            break;
                        }
                        // units keeps the ProductUom order; with the EVMEVO break it is a prefix
                        // of that list, so indexes still line up at confirm time.
                        units.Add(uom.Key);
                    }


                    //Getting the stock status.
                    foreach (var st in newPallet.StockStatus)
                        status.Add(st.Key);

                    sizeBox.ComboBoxSource = sizes;
                    unitBox.ComboBoxSource = units;
                    statusBox.ComboBoxSource = status;

                    // M3 and KG rows are added as extra attributes unless their control value is
                    // H; that value becomes the attribute value, so M makes them mandatory like
                    // any other attribute.
                    if (newPallet.ControlVolume != "H")
                    {
                        var measurement = new clsAttribute() { Key = "M3", Caption = "M3", Value = newPallet.ControlVolume };
                        newPallet.Attribute.Add(measurement);
                    }
                    if (newPallet.ControlWeight != "H")
                    {
                        var weight = new clsAttribute() { Key = "KG", Caption = "KG", Value = newPallet.ControlWeight };
                        newPallet.Attribute.Add(weight);
                    }

                    // Attribute rows start at grid row 4, one row each, with the caption in column
                    // 0 and the input in column 1; the third attribute, for example, lands in row
                    // 6.
                    int y = 4, x = 0;

                    Label label = null;
                    StackLayout layoutAlignment = null;
                    foreach (var attribute in newPallet.Attribute)
                    {

                        #region old Part
                        customDatePicker = null;
                        customEntry = null;

                        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

                        label = new Label
                        {
                            Text = attribute.Caption,
                            FontAttributes = FontAttributes.Bold,
                            VerticalTextAlignment = TextAlignment.Center
                        };

                        // The holder carries the attribute key as StyleId; SearchControl,
                        // DateUnfocus and EntryScan find a row by this id first and then the input
                        // inside it by the same id.
                        layoutAlignment = new StackLayout()
                        {
                            Orientation = StackOrientation.Horizontal,
                            StyleId = attribute.Key
                        };

                        // Only ExpiryDate and MfgDate get a date picker. It starts with no date,
                        // so reading it gives an empty string until a date is set.
                        if (attribute.Key == "ExpiryDate" || attribute.Key == "MfgDate")
                        {
                            customDatePicker = new CustomDatePicker()
                            {
                                StyleId = attribute.Key,
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                NullableDate = null
                            };

                            // DateUnfocus can only mark today's date as chosen.
                            customDatePicker.Unfocused += (object sender, FocusEventArgs e) =>
                               {
                                   DateUnfocus(sender);
                               };
                            layoutAlignment.Children.Add(customDatePicker);
                        }
                        else
                        {
                            customEntry = new CustomEntry
                            {
                                StyleId = attribute.Key,
                                HorizontalOptions = LayoutOptions.FillAndExpand
                            };

                            // Every generated entry shares the Completed handler, which moves
                            // focus only from String01 to String05 and does nothing for other
                            // keys.
                            customEntry.Completed += Handle_Completed;
                            customEntry.TextChanged += Handle_TextChanged_String0x;
                            customEntry.Behaviors.Add(new EvnoTro.InputValidation.MaxLengthValidation { MaxLength = 50 });

                            layoutAlignment.Children.Add(customEntry);
                        }
                        // Value M marks a mandatory attribute, whose entry line or picker
                        // background turns light yellow; anything else gets white smoke.
                        if (attribute.Value == "M")
                        {
                            if (customEntry != null)
                                customEntry.LineColor = Color.LightYellow;
                            if (customDatePicker != null)
                                customDatePicker.BackgroundColor = Color.LightYellow;
                        }
                        else
                        {
                            if (customEntry != null)
                                customEntry.LineColor = Color.WhiteSmoke;
                            else if (customDatePicker != null)
                                customDatePicker.BackgroundColor = Color.WhiteSmoke;
                        }

                        // A barcode image for scanning into the field is added for text attributes
                        // only; its StyleId is the key, which EntryScan uses to find the target
                        // input.
                        if (attribute.Key != "ExpiryDate"
                            && attribute.Key != "MfgDate"
                            && attribute.Key != "M3"
                            && attribute.Key != "KG")
                        {
                            var barCode = new Image
                            {
                                Source = "barCode.png",
                                WidthRequest = 60,
                                HeightRequest = 30,
                                VerticalOptions = LayoutOptions.Center,
                                StyleId = attribute.Key,


                            };
                            var barCodeTapGestureRecognizer = new TapGestureRecognizer
                            {
                                NumberOfTapsRequired = 1
                            };
                            // The tapped image is passed on so the scan result goes to the row
                            // that image belongs to.
                            barCodeTapGestureRecognizer.Tapped += (object sender, System.EventArgs e) =>
                            {
                                var image = sender as Image;

                                EntryScan(image);
                            };
                            barCode.GestureRecognizers.Add(barCodeTapGestureRecognizer);
                            layoutAlignment.Children.Add(barCode);
                        }
                        grid.Children.Add(label, x, y);

                        x++;
                        grid.Children.Add(layoutAlignment, x, y);

                        y++;
                        x = 0;
                        // M3 starts at 0 with a numeric keyboard; customEntry still refers to the
                        // M3 entry created in this pass.
                        if (attribute.Key == "M3")
                        {
                            SearchControl("M3", "SetValue", "0");
                            customEntry.Keyboard = Keyboard.Numeric;
                        }
                        #endregion


                    }
                }
                else
                {
                    // A reply that is not good leaves the grid with no attribute rows and the
                    // option lists empty.
                    await DisplayAlert("Error", response.Message, "OK");
                }
            }
            catch (System.Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// When a picker showing today's date loses focus, that date is copied into NullableDate so
        /// GetValue reports it instead of an empty string; any other date is left alone. The check
        /// compares yyyy-MM-dd text, so the time of day plays no part.
        /// </summary>
        private void DateUnfocus(object sender)
        {
            CustomDatePicker customDatePicker = sender as CustomDatePicker;
            foreach (var grd in grid.Children)
            {
                if (grd.StyleId == customDatePicker.StyleId)
                {
                    var container = grd as StackLayout;

                    foreach (var y in container.Children)
                    {
                        if (y.StyleId == customDatePicker.StyleId && y.GetType().ToString() == "EvnoTro.CustomRenderer.CustomDatePicker")
                        {
                            CustomDatePicker picker = (CustomDatePicker)y;
                            if (picker.Date.ToString("yyyy-MM-dd").Equals(DateTime.Now.ToString("yyyy-MM-dd")))
                            {
                                picker.NullableDate = picker.Date;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Launch a popup bar scanner
        /// </summary>
        private async void Handle_Tapped(object sender, System.EventArgs e)
        {
            // Shared tap handler told apart by the tapped image's StyleId: confirm_icon submits
            // the pallet, barcode_icon scans a pallet reference.
            var image = sender as Image;
            switch (image.StyleId)
            {

                case "confirm_icon":
                    try
                    {
                        // checkField gets one entry per mandatory attribute, true when its control
                        // has a value; it is rebuilt on each tap, and a key with no control reads
                        // as null and so counts as missing.
                        checkField.Clear();
                        foreach (var attribute in newPallet.Attribute)
                        {
                            if (attribute.Value == "M")
                            {
                                checkField.Add(!string.IsNullOrEmpty(SearchControl(attribute.Key, "GetValue", "")));
                            }
                        }

                        // Quantity, size, status and unit are always required, on top of the
                        // mandatory attributes.
                        if (string.IsNullOrEmpty(quantity.Text) || string.IsNullOrEmpty(sizeBox.Text) || string.IsNullOrEmpty(statusBox.Text)
                            || string.IsNullOrEmpty(unitBox.Text) || checkField.Contains(false))
                        {
                            await DisplayAlert("Missing field", "Please fill in all mandatory field.", "OK");
                        }
                        else
                        {
                            // M3 and KG read as null when their rows were not built, which the
                            // volume and weight lines below turn into 0.
                            string volume = SearchControl("M3", "GetValue", "");
                            string weight = SearchControl("KG", "GetValue", "");

                            // PalletSize and Uom are looked up by the index of the shown text in
                            // sizes and units; e.g. if sizeBox shows the second entry of sizes,
                            // the key of the second PalletSize entry is sent. Text not in a list
                            // gives index -1 and throws, as does a quantity or M3/KG value that
                            // does not convert, and the catch shows the error.
                            clsPallet pallet = new clsPallet
                            {
                                Id = id,
                                PalletId = !string.IsNullOrEmpty(palletNo.Text) ? palletNo.Text : string.Empty,
                                PalletSize = newPallet.PalletSize[sizes.FindIndex(x => x.Equals(sizeBox.Text))].Key,
                                Qty = Convert.ToInt32(quantity.Text),
                                Uom = newPallet.ProductUom[units.FindIndex(x => x.Equals(unitBox.Text))].Key,
                                StockStatus = statusBox.Text,
                                String01 = SearchControl("String01", "GetValue", "") ?? string.Empty,
                                String02 = SearchControl("String02", "GetValue", "") ?? string.Empty,
                                String03 = SearchControl("String03", "GetValue", "") ?? string.Empty,
                                String04 = SearchControl("String04", "GetValue", "") ?? string.Empty,
                                String05 = SearchControl("String05", "GetValue", "") ?? string.Empty,
                                String06 = SearchControl("String06", "GetValue", "") ?? string.Empty,
                                ExpiryDate = SearchControl("ExpiryDate", "GetValue", "") ?? string.Empty,
                                MfgDate = SearchControl("MfgDate", "GetValue", "") ?? string.Empty,
                                Volume = !string.IsNullOrEmpty(volume) ? Convert.ToDouble(volume) : 0,
                                Weight = !string.IsNullOrEmpty(weight) ? Convert.ToDouble(weight) : 0
                            };

                            // With no pallet reference the item's own code is always used.
                            if (string.IsNullOrEmpty(palletNo.Text))
                            {
                                pallet.ProductCode = productPallet.ProductCode;
                            }
                            else
                            {
                                // For DALDANIA the first 16 characters of the pallet reference are
                                // the product code. A reference shorter than 16 throws.
                                pallet.ProductCode = actionID == "DALDANIA" ? palletNo.Text.Substring(0, 16) : productPallet.ProductCode;
                            }

                            // Posted to the new-pallet URL for this tally-in. Only IsGood is read
                            // from the reply; when it is false no message is shown and the entered
                            // values stay.
                            string saveResponse = await DependencyService.Get<CommonFunctionInterface>()
                                .CallWebService(Utils.ControllerUtil.SERVICE_SET, pallet, Settings.SessionBaseURI, Utils.ControllerUtil.postNewPalletURL(id), this);
                            if (JsonConvert.DeserializeObject<clsResponse>(saveResponse).IsGood)
                            {
                                await DisplayAlert("Success", "New pallet added.", "OK");
                                // The pallet reference, quantity and every generated field are
                                // cleared for the next pallet, while unit, size and status keep
                                // their selection.
                                palletNo.Text = string.Empty;
                                quantity.Text = string.Empty;
                                List<string> dList = new List<string> { "String01", "String02", "String03", "String04", "String05", "String06",
                                    "ExpiryDate", "MfgDate", "M3", "KG" };

                                foreach (string controlID in dList)
                                {
                                    // ClearValue has no case of its own in SearchControl and goes
                                    // to its default branch, which empties an entry or removes a
                                    // picker's date.
                                    SearchControl(controlID, "ClearValue", "");
                                }
                                palletNo.Focus();
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        await DisplayAlert("Error", ex.Message, "OK");
                    }
                    break;
                case "barcode_icon":
                    // Camera permission is checked first and requested only when missing, then
                    // checked again; if it is still not granted, iOS shows a hint and opens the
                    // settings page, while other platforms do nothing more.
                    var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                    if (status == PermissionStatus.Granted)
                    {
                        PalletScan();
                    }
                    else
                    {
                        var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera);
                        status = CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera).Result;
                        if (status == PermissionStatus.Granted)
                        {
                            PalletScan();
                        }
                        else
                        {
                            if (Device.RuntimePlatform == Device.iOS)
                            {
                                await DisplayAlert("", "Please grant the permission manually in setting page.", "OK");

                                DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                            }
                        }
                    }


                    break;
            }
        }

        private async void PalletScan()
        {
            try
            {
                var scanPage = new ZXingScannerPage();
                await Navigation.PushAsync(scanPage);
                // The handler is attached after the push and fires for a decode while the scanner
                // analyses. A decode stops analysis; a path that keeps the scanner open resumes
                // it. Each result is marshalled to the main thread before it touches controls.
                scanPage.OnScanResult += (result) =>
                {
                    scanPage.IsAnalyzing = false;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            if (actionID == "EVMEVO")
                            {
                                // EVMEVO references need at least 88 characters; a shorter one is
                                // rejected, the pallet field is cleared and analysis resumes with
                                // the scanner still open.
                                if (result.Text.Length < 88)
                                {
                                    await DisplayAlert("Error", "Please make sure pallet reference have 88 characters.", "OK");
                                    palletNo.Text = string.Empty;
                                    scanPage.IsAnalyzing = true;
                                    return;
                                }
                                palletNo.Text = result.Text;
                                quantity.Text = "0";
                                // Fields are cut at fixed 0-based positions: part number 55 to 68,
                                // back number 69 to 74, current mix 75 to 78 and standard quantity
                                // 81 to 84.
                                var transNo = result.Text.Substring(10, 7);
                                var supplierCode = result.Text.Substring(22, 10);
                                var otherInfo = result.Text.Substring(32, 2);
                                var partNumber = result.Text.Substring(55, 14);
                                var backNumber = result.Text.Substring(69, 6);
                                await Task.Delay(1);
                                // Leading zeros are dropped from the mix, e.g. 0012 becomes 12,
                                // and all zeros give an empty string.
                                var currentMix = result.Text.Substring(75, 4).TrimStart('0');
                                var standardQty = result.Text.Substring(81, 4);

                                // The back number must equal the item's product code; otherwise
                                // the reference is rejected and the scanner stays open.
                                if(productPallet.ProductCode!= backNumber)
                                {
                                    palletNo.Text = "";
                                    await DisplayAlert("Error", "Invalid Product Code !", "OK");
                                    scanPage.IsAnalyzing = true;
                                    return;
                                }

                                SearchControl("String01", "ClearValue", "");
                                SearchControl("String01", "SetValue", partNumber);
                                SearchControl("String02", "ClearValue", "");
                                SearchControl("String02", "SetValue", currentMix);
                                // Parsing drops leading zeros, e.g. 0040 becomes 40, and the value
                                // goes to both String03 and quantity; a non-numeric value throws,
                                // and the catch below asks for a new scan.
                                int intStandardQty = int.Parse(standardQty);
                                SearchControl("String03", "ClearValue", "");
                                SearchControl("String03", "SetValue", intStandardQty.ToString());
                                quantity.Text = intStandardQty.ToString();
                                // Popping the scanner runs OnAppearing; the flag is still false
                                // here, so it only moves focus to the pallet field.
                                await Navigation.PopAsync();
                            }
                            else if (actionID == "DALDANIA")
                            {
                                #region DALDANIA
                                // DALDANIA references need at least 28 characters; a shorter one
                                // is rejected and analysis resumes.
                                if (result.Text.Length < 28)
                                {
                                    await DisplayAlert("Error", "Please make sure pallet reference have 28 characters.", "OK");
                                    palletNo.Text = string.Empty;
                                    scanPage.IsAnalyzing = true;
                                    return;
                                }
                                // Positions: product code 0 to 15, reference number 16 to 23,
                                // check digit 25 and quantity 26 to 27; String01 gets the
                                // reference number followed by the check digit, nine characters in
                                // all.
                                productCode = result.Text.Substring(0, 16);
                                var referenceNo = result.Text.Substring(16, 8);
                                var checkDigit = result.Text.Substring(25, 1);
                                var quantityString = result.Text.Substring(26, 2);

                                // Emptying the field first makes the next assignment a change from
                                // an empty value, the case Handle_TextChanged treats as a complete
                                // reference.
                                palletNo.Text = "";
                                palletNo.Text = result.Text;
                                quantity.Text = "";
                                // The two quantity characters are used as text, so 05 stays 05.
                                quantity.Text = quantityString;
                                SearchControl("String01", "ClearValue", "");
                                SearchControl("String01", "SetValue", referenceNo + checkDigit);
                                DisplayScanStatus(result.Text + " scanned");

                                await Navigation.PopAsync();

                                #endregion
                            }
                            else
                            {
                                #region Default
                                // The flag makes OnAppearing, which runs after the pop, look up
                                // the scanned reference instead of only focusing the pallet field,
                                // and sets it back to false.
                                comeOutFromScanner = true;
                                palletNo.Text = result.Text;
                                await Navigation.PopAsync();
                                #endregion
                            }
                        }
                        catch (System.Exception)
                        {
                            // Any exception, such as a failed parse, shows a red toast and resumes
                            // analysis without leaving the scanner.
                            DisplayScanStatus("Please scan again");
                            scanPage.IsAnalyzing = true;
                        }
                    }
                    );
                };
            }
            catch (System.Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Looks a pallet reference up on the service and prepares the form from the reply. A good
        /// reply copies each non-empty or non-zero value into its field and enables editing; any
        /// other reply clears and disables the generated fields and the confirm icon. Values the
        /// reply leaves empty keep what the field already held.
        /// </summary>
        private async Task PopuateDataToRespectiveField(string refCode)
        {
            try
            {
                string getPalletInfo = await DependencyService.Get<CommonFunctionInterface>()
                    .CallWebService(Utils.ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, Utils.ControllerUtil.getDefaultPalletURL(id,
                         productPallet.ProductLinkId,
                        refCode), this);
                clsResponse response = JsonConvert.DeserializeObject<clsResponse>(getPalletInfo);
                if (response.IsGood == true)
                {
                    confirm_icon.IsEnabled = true;
                    // Result is read again from the raw JSON, this time as a clsPallet.
                    clsPallet defaultPallet = JObject.Parse(getPalletInfo)["Result"].ToObject<clsPallet>();
                    
                    if (defaultPallet.Qty != 0)
                        quantity.Text = defaultPallet.Qty.ToString();

                    if (!string.IsNullOrEmpty(defaultPallet.Uom))
                    {
                        unitBox.Text = defaultPallet.Uom;
                    }

                    if (!string.IsNullOrEmpty(defaultPallet.PalletSize))
                    {
                        // The reply names the size by its key; the box shows the size's value.
                        sizeBox.Text = newPallet?.PalletSize.Find(x => x.Key == defaultPallet.PalletSize)?.Value ?? defaultPallet.PalletSize;
                    }

                    if (!string.IsNullOrEmpty(defaultPallet.StockStatus))
                    {
                        statusBox.Text = defaultPallet.StockStatus;
                    }

                    if (!string.IsNullOrEmpty(defaultPallet.String01))
                    {
                        SearchControl("String01", "SetValue", defaultPallet.String01);
                    }
                    if (!string.IsNullOrEmpty(defaultPallet.String02))
                    {
                        SearchControl("String02", "SetValue", defaultPallet.String02);
                    }
                    if (!string.IsNullOrEmpty(defaultPallet.String03))
                    {
                        SearchControl("String03", "SetValue", defaultPallet.String03);
                    }
                    if (!string.IsNullOrEmpty(defaultPallet.String04))
                    {
                        SearchControl("String04", "SetValue", defaultPallet.String04);
                    }
                    if (!string.IsNullOrEmpty(defaultPallet.String05))
                    {
                        SearchControl("String05", "SetValue", defaultPallet.String05);
                    }
                    if (!string.IsNullOrEmpty(defaultPallet.String06))
                    {
                        SearchControl("String06", "SetValue", defaultPallet.String06);
                    }
                    if (!string.IsNullOrEmpty(defaultPallet.ExpiryDate))
                    {
                        // Dates from the reply go through DateTime.Parse in SearchControl; text it
                        // cannot read throws, the catch shows the error, and the fields after this
                        // one stay unfilled.
                        SearchControl("ExpiryDate", "SetValue", defaultPallet.ExpiryDate);
                        
                    }
                    if (!string.IsNullOrEmpty(defaultPallet.MfgDate))
                    {
                        SearchControl("MfgDate", "SetValue", defaultPallet.MfgDate);
                        
                    }
                    // Zero weight or volume counts as absent, so M3 keeps its earlier value, such
                    // as the default 0.
                    if (defaultPallet.Weight!=0)
                    {
                        SearchControl("KG", "SetValue", defaultPallet.Weight.ToString());
                    }
                    if (defaultPallet.Volume != 0)
                    {
                        SearchControl("M3", "SetValue", defaultPallet.Volume.ToString());
                        
                    }

                    quantity.IsEnabled = true;
                    unitBox.IsEnabled = true;
                    statusBox.IsEnabled = true;
                    sizeBox.IsEnabled = true;
                    confirm_icon.Source = "confirm.png";
                    List<string> eList = new List<string>
                    {
                        "String01",
                        "String02",
                        "String03",
                        "String04",
                        "String05",
                        "String06",
                        "ExpiryDate",
                        "MfgDate",
                        "M3",
                        "KG"
                    };

                    foreach (string controlID in eList)
                    {
                        SearchControl(controlID, "Enabled", "");
                    }
                    palletNo.Unfocus();
                }
                else
                {
                    // An unknown or rejected reference puts focus back on the pallet field.
                    palletNo.Focus();
                    confirm_icon.IsEnabled = false;
                    quantity.IsEnabled = false;
                    unitBox.IsEnabled = false;
                    statusBox.IsEnabled = false;
                    sizeBox.IsEnabled = false;
                    confirm_icon.Source = "confirmDisable.png";
                    List<string> dList = new List<string>
                    {
                        "String01",
                        "String02",
                        "String03",
                        "String04",
                        "String05",
                        "String06",
                        "ExpiryDate",
                        "MfgDate",
                        "M3",
                        "KG"
                    };

                    foreach (string controlID in dList)
                    {
                        // Each generated field is emptied and then disabled; SetValue with empty
                        // content removes a picker's date.
                        SearchControl(controlID, "SetValue", "");
                        SearchControl(controlID, "Disabled", "");
                    }
                    quantity.Text = string.Empty;
                }


            }
            catch (System.Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Shows a four-second toast at the bottom, green when the text contains scanned or
        /// scanning and red otherwise; exceptions from the dialog library are ignored.
        /// </summary>
        private void DisplayScanStatus(string scanStatus)
        {
            try
            {
                var toastConfig = new ToastConfig(scanStatus);
                toastConfig.SetDuration(4000);
                toastConfig.Position = ToastPosition.Bottom;
                toastConfig.SetMessageTextColor(System.Drawing.Color.Black);

                if (scanStatus.Contains("scanned") || scanStatus.Contains("scanning"))
                {
                    toastConfig.SetBackgroundColor(System.Drawing.Color.Green);
                }
                else
                {
                    toastConfig.SetBackgroundColor(System.Drawing.Color.Red);
                }
                UserDialogs.Instance.Toast(toastConfig);
            }
            catch (System.Exception )
            {
                
            }
        }

        /// <summary>
        /// Scans a value into the row of the tapped barcode image. The scanner is popped before the
        /// row is searched, so the value is set once this page is back, and OnAppearing, run by the
        /// pop, moves focus to the pallet field one second later.
        /// </summary>
        private async void EntryScan(Image image)
        {
            try
            {
                var scanPage = new ZXingScannerPage();

                await Navigation.PushAsync(scanPage);

                scanPage.OnScanResult += (result) =>
                {
                    scanPage.IsAnalyzing = false;
                    Device.BeginInvokeOnMainThread(async () =>
                       {
                           try
                           {
                               await Navigation.PopAsync();

                               CustomEntry customEntry=null;
                               foreach (var grd in grid.Children)
                               {
                                   if (grd.StyleId == image.StyleId)
                                   {
                                       var container = grd as StackLayout;

                                       foreach (var y in container.Children)
                                       {
                                           if (y.StyleId == image.StyleId )
                                           {
                                               var typeName = y.GetType().ToString();

                                               if (typeName == "EvnoTro.CustomRenderer.CustomEntry")
                                               {
                                                   customEntry = ((CustomEntry)y);

                                                   if (y.StyleId == "String01")
                                                   {
                                                       
                                                        // For BARRYNEW, String01 keeps the last 10
                                                        // characters of the scan, so a 12-character value
                                                        // loses its first two; a shorter scan is rejected
                                                        // with an alert and the field is left unchanged.
                                                        if (actionID == "BARRYNEW")
                                                        {
                                                           if (result.Text.Length >= 10)
                                                           {
                                                               customEntry.Text = result.Text.Substring(result.Text.Length - 10);
                                                           }
                                                           else
                                                           {
                                                               await DisplayAlert("Error", "String01 must have at least 10 characters.", "OK");
                                                           }
                                                       }
                                                        else
                                                           customEntry.Text = result.Text;
                                                       
                                                   }
                                                   else
                                                   {
                                                       customEntry.Text = result.Text;
                                                   }

                                               }
                                               else if (typeName == "EvnoTro.CustomRenderer.CustomDatePicker")
                                               {
                                                   
                                                   var datePicker = ((CustomDatePicker)y);

                                                   // A date row gets the scan parsed as a date; text
                                                   // that cannot be parsed throws and is shown by the
                                                   // catch.
                                                   datePicker.Date = DateTime.Parse(result.Text);
                                               }
                                           }
                                       }
                                   }
                               }
                           }
                           catch (System.Exception ex)
                           {
                               await DisplayAlert("Error", ex.Message, "OK");
                           }
                       });
                };
            }
            catch (System.Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Finds the generated control whose StyleId equals controlID, first the holder in the grid
        /// and then the input inside it, and applies action. GetValue returns the entry text, or
        /// for a picker yyyy-MM-dd or an empty string when no date is set; every other action
        /// returns null, as does a key with no row. An action name with no case of its own, such as
        /// ClearValue, goes to the default branch, which empties an entry or clears a picker.
        /// </summary>
        private string SearchControl(string controlID,string action,string content)
        {
            foreach (var grd in grid.Children)
            {
                if (grd.StyleId == controlID)
                {
                    var container = grd as StackLayout;

                    foreach (var y in container.Children)
                    {
                        if (y.StyleId == controlID)
                        {
                            // The barcode image carries the same key as StyleId but matches
                            // neither type name, so it is skipped.
                            var typeName = y.GetType().ToString();

                            switch (typeName)
                            {
                                case "EvnoTro.CustomRenderer.CustomEntry":
                                    CustomEntry customEntry = ((CustomEntry)y);

                                    switch (action)
                                    {
                                        case "GetValue":
                                            return customEntry.Text;
                                        case "SetValue":
                                            customEntry.Text = content;
                                            // continue moves to the next child of the holder, so
                                            // after an action the search runs on and the method
                                            // ends by returning null.
                                            continue;
                                        case "Focus":
                                            customEntry.Focus();
                                            continue;
                                        case "Disabled":
                                            customEntry.IsEnabled = false;
                                            continue;
                                        case "Enabled":
                                            customEntry.IsEnabled = true;
                                            continue;
                                        case "Unsubscribe":
                                            customEntry.TextChanged -= Handle_TextChanged_String0x;
                                            continue;
                                        case "Unfocus":
                                            customEntry.Unfocus();
                                            continue;
                                        default:
                                            customEntry.Text = string.Empty;
                                            continue;

                                    }

                                case "EvnoTro.CustomRenderer.CustomDatePicker":
                                    CustomDatePicker datePicker = ((CustomDatePicker)y);

                                    switch (action)
                                    {
                                        case "SetValue":
                                            // Empty content removes the date; any other text goes
                                            // through DateTime.Parse, which throws if it cannot
                                            // read it.
                                            if (string.IsNullOrEmpty(content))
                                                datePicker.NullableDate = null;
                                            else
                                                datePicker.NullableDate = DateTime.Parse(content);
                                            continue;
                                        case "GetValue":
                                            if (datePicker.NullableDate == null)
                                                return "";

                                            return datePicker.Date.ToString("yyyy-MM-dd");
                                        case "Focus":
                                            datePicker.Focus();
                                            continue;
                                        case "Disabled":
                                            datePicker.IsEnabled = false;
                                            continue;
                                        case "Enabled":
                                            datePicker.IsEnabled = true;
                                            continue;
                                        default:
                                            if (datePicker.NullableDate != null)
                                            {
                                                // Date goes back to today, the value DateUnfocus
                                                // compares against, and the picker is marked as
                                                // having no date.
                                                datePicker.Date = DateTime.Now;
                                                datePicker.NullableDate = null;
                                            }
                                            continue;
                                    }

                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Text-changed handler for the pallet reference. A change from empty to more than one
        /// character is treated as a whole reference arriving at once: it is cut into fields for
        /// DALDANIA or EVMEVO and then looked up. Otherwise, with manual entry off, a change that
        /// leaves exactly one character is undone after an alert; with it on, a DALDANIA reference
        /// is cut on every change.
        /// </summary>
        private async void Handle_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                Entry entry = sender as Entry;
                if (string.IsNullOrEmpty(e.OldTextValue) && e.NewTextValue.Length > 1)
                {
                    if (actionID == "DALDANIA" || actionID=="EVMEVO")
                    {
                        // ChopPalletRefNo is async void and not awaited, so the lookup below
                        // starts while its alerts may still be open.
                        ChopPalletRefNo(actionID, e.NewTextValue);
                    }
                    await PopuateDataToRespectiveField(e.NewTextValue);
                }
                else if (!Settings.AllowManualBarCode)
                {

                    if (e.NewTextValue.Length == 1 && e.NewTextValue != "")
                    {
                        await DisplayAlert("Error", "You are not allowed to enter manually.", "OK");
                        palletNo.Text = e.OldTextValue;
                    }
                }
                else if (!string.IsNullOrEmpty(palletNo.Text))
                {
                    userInput = palletNo.Text;
                    try
                    {
                        // With manual entry on, every change is checked: a value of 28 characters is
                        // cut into fields, and one under 28 that is not being typed is rejected and
                        // cleared. A typed one is checked when the field is left.
                        if (actionID == "DALDANIA")
                        {
                            if (userInput.Length < 28 && !palletNo.IsFocused)
                            {
                                await DisplayAlert("Error", "Please make sure pallet reference have 28 characters.", "OK");
                                palletNo.Text = string.Empty;
                                return;
                            }
                            // A focused value under 28 characters reaches these Substring calls
                            // and throws; the empty catch below absorbs it, so nothing changes
                            // while the reference is being typed.
                            productCode = userInput.Substring(0, 16);
                            var referenceNo = userInput.Substring(16, 8);
                            var checkDigit = userInput.Substring(25, 1);
                            var quantityString = userInput.Substring(26, 2);

                            quantity.Text = "";
                            quantity.Text = quantityString;
                            SearchControl("String01", "ClearValue", "");
                            SearchControl("String01", "SetValue", referenceNo + checkDigit);
                            // The message contains scanned, so the toast shows green.
                            DisplayScanStatus(userInput + " scanned");
                        }

                    }
                    catch
                    {

                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Populate the reference into respective controls.
        /// </summary>
        private async void PalletNo_Unfocused(object sender, FocusEventArgs e)
        {
            // Leaving the pallet field with text cuts the reference for DALDANIA or EVMEVO and
            // looks it up; leaving it empty enables all fields and sets the confirm image for a
            // pallet without a reference.
            try
            {
                if (!string.IsNullOrEmpty(palletNo.Text))
                {
                    if (actionID == "DALDANIA" || actionID == "EVMEVO")
                    {
                        ChopPalletRefNo(actionID, palletNo.Text);
                    }
                    await PopuateDataToRespectiveField(palletNo.Text);
                }
                else
                {
                    quantity.IsEnabled = true;
                    unitBox.IsEnabled = true;
                    statusBox.IsEnabled = true;
                    sizeBox.IsEnabled = true;
                    confirm_icon.Source = "confirm.png";
                    List<string> dList = new List<string> { "String01", "String02", "String03", "String04", "String05", "String06",
                    "ExpiryDate","MfgDate","M3","KG"
                };

                    foreach (string controlID in dList)
                    {
                        SearchControl(controlID, "Enabled", "");
                    }
                }
            }
            catch (System.Exception )
            { 
            
            }
        }

        /// <summary>
        /// Fills fields from a typed or pasted reference at the same positions PalletScan uses,
        /// with no scanner to resume: a reference that is too short, or an EVMEVO back number that
        /// differs from the item's code, clears the pallet field after an alert. Unlike the scan
        /// path it does not set productCode for DALDANIA, and errors are shown with their exception
        /// type as the title.
        /// </summary>
        private async void ChopPalletRefNo(string type,string refno)
        {
            try
            {
                if (!string.IsNullOrEmpty(refno))
                {
                    if (type=="DALDANIA")
                    {
                        if (refno.Length < 28)
                        {
                            await DisplayAlert("Error", "Please make sure pallet reference have 28 characters.", "OK");
                            palletNo.Text = string.Empty;
                            return;
                        }
                        var referenceNo = refno.Substring(16, 8);
                        var checkDigit = refno.Substring(25, 1);
                        var quantityString = refno.Substring(26, 2);

                        quantity.Text = "";
                        quantity.Text = quantityString;
                        SearchControl("String01", "ClearValue", "");
                        SearchControl("String01", "SetValue", referenceNo + checkDigit);
                    }
                    else if (actionID == "EVMEVO")
                    {
                        if (refno.Length < 88)
                        {
                            await DisplayAlert("Error", "Please make sure pallet reference have 88 characters.", "OK");
                            palletNo.Text = string.Empty;
                            return;
                        }
                        var transNo = refno.Substring(10, 7);
                        var supplierCode = refno.Substring(22, 10);
                        var otherInfo = refno.Substring(32, 2);
                        var partNumber = refno.Substring(55, 14);
                        var backNumber = refno.Substring(69, 6);
                        await Task.Delay(1);
                        var currentMix = refno.Substring(75, 4).TrimStart('0');
                        var standardQty = refno.Substring(81, 4);

                        if (productPallet.ProductCode != backNumber)
                        {
                            palletNo.Text = "";
                            await DisplayAlert("Error", "Invalid Product Code !", "OK");
                            return;
                        }

                        SearchControl("String01", "ClearValue", "");
                        SearchControl("String01", "SetValue", partNumber);
                        SearchControl("String02", "ClearValue", "");
                        SearchControl("String02", "SetValue", currentMix);
                        int intStandardQty = int.Parse(standardQty);
                        SearchControl("String03", "ClearValue", "");
                        SearchControl("String03", "SetValue", intStandardQty.ToString());
                        quantity.Text = intStandardQty.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");
            }
        }

        //Placeholder for custom text changed
        private async void Handle_TextChanged_String0x(object sender, TextChangedEventArgs e)
        {
            try
            {
                CustomEntry entry = sender as CustomEntry;
                if (actionID == "BARRYNEW")
                {
                    #region DALDANIA NEW
                    if (entry.StyleId=="String01")
                    {
                        if (string.IsNullOrEmpty(e.OldTextValue) && e.NewTextValue.Length > 1)
                        {
                            if (e.NewTextValue.Length >= 10)
                            {
                                // The handler is detached while the trimmed text is written back,
                                // so that assignment does not run this handler again, and is
                                // attached again afterwards.
                                await Task.Run(() => entry.TextChanged -= Handle_TextChanged_String0x);
                                entry.Text = e.NewTextValue.Substring(e.NewTextValue.Length - 10);
                                await Task.Run(() => entry.TextChanged += Handle_TextChanged_String0x);
                            }
                            else
                            {
                                await DisplayAlert("Error", "String01 must have at least 10 characters.", "OK");
                                // Clearing raises this handler again with an empty new value,
                                // which takes the else branch and changes nothing.
                                entry.Text = string.Empty;
                            }
                        }
                        else
                        {
                            if (e.NewTextValue.Length > 10)
                            {
                                await Task.Run(() => entry.TextChanged -= Handle_TextChanged_String0x);
                                entry.Text = e.NewTextValue.Substring(e.NewTextValue.Length - 10);
                                await Task.Run(() => entry.TextChanged += Handle_TextChanged_String0x);
                            }
                        }
                    } 
                    #endregion
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Applies the same BARRYNEW rule when String01 loses focus: a non-empty value is cut to
        /// its last 10 characters, a value of 1 to 9 characters is rejected and cleared, and an
        /// empty field is accepted.
        /// </summary>
        private async void Handle_Unfocused_String0x(object sender, FocusEventArgs e)
        {
            try
            {
                CustomEntry entry = sender as CustomEntry;
                if (actionID == "BARRYNEW")
                {
                    #region DALDANIA NEW
                    if (entry.StyleId== "String01")
                    {
                            if (entry.Text != null && entry.Text.Length > 0)
                            {

                                if (entry.Text.Length >= 10)
                                {
                                    entry.Text = entry.Text.Substring(entry.Text.Length - 10);
                                }
                                else
                                {

                                    await DisplayAlert("Error", "String01 must have at least 10 characters.", "OK");


                                    entry.Text = string.Empty;
                                }
                            }
                    } 
                    #endregion
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
