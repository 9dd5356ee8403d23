/*
 * A Xamarin.Forms page that verifies picked pallets for one warehouse product under a linked id.
 * The constructor stores the id and product and shows the product code with a completed-of-ordered
 * counter. Entering a pallet ID by typing, scanning, completing or leaving the entry calls
 * GetPickingProductDetails. That method GETs the pallet into publicPicking and fills the quantity
 * and UOM entries. Confirm_VerifyPicking posts whatever publicPicking the last lookup left, with
 * its quantity taken from qtyEntry. On success it adds that quantity to a locally kept loaded
 * total.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvnoTro.Models.Warehouse;
using System.Net.Http;
using Newtonsoft.Json;
using EvnoTro.Utils;
using EvnoTro.Models;
using Newtonsoft.Json.Linq;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using ZXing.Net.Mobile.Forms;

namespace EvnoTro.WMS_Screen
{
    public partial class MSCSPickingVerification_Sub : ContentPage
    {
        /// <summary>
        /// Passed in by the caller; used in both the lookup URL and the verify URL.
        /// </summary>
        string linkId = "";
        clsWhsItem publicProduct = new clsWhsItem();
        /// <summary>
        /// Replaced on every lookup and posted by confirm, so it is the only link between the two
        /// calls.
        /// </summary>
        clsPalletTrx publicPicking = new clsPalletTrx();
        /// <summary>
        /// Starts from product.LoadQty and is only increased locally after each good confirm, never
        /// re-read from the server. For example, LoadQty 4 plus a confirmed 6 gives 10.
        /// </summary>
        int publicLoadQty = 0;
        /// <summary>
        /// Kept as fields so confirm can rewrite lblCompleted after the constructor has placed both
        /// labels.
        /// </summary>
        Label lblSKU = new Label
        {
            FontAttributes = FontAttributes.Bold
        };
        Label lblCompleted = new Label();

        public MSCSPickingVerification_Sub(string id, clsWhsItem product)
        {
            InitializeComponent();
            linkId = id;
            publicProduct = product;
            publicLoadQty = product.LoadQty;

            // With manual barcodes not allowed, both boxes are locked, and the next line leaves
            // the page fixed in scan mode.
            if (!EvnoTro.Ultis.Settings.AllowManualBarCode)
            {
                chkManual.IsEnabled = false;
                chkScan.IsEnabled = false;
            }

            // Scan mode is the default, so any non-empty text change in the pallet entry starts a
            // lookup at once.
            chkScan.Checked = true;

            var stackLayout = new StackLayout();
            var lblTitle = new Label
            {
                Text = "Picking Verification #" + product.ProductCode,
                FontSize = 15,
                TextColor = Color.White
            };
            var lblCompanyInfo = new Label
            {
                Text = EvnoTro.Ultis.Settings.SubTitle,
                FontSize = 10,
                TextColor = Color.White
            };
            stackLayout.Children.Add(lblTitle);
            stackLayout.Children.Add(lblCompanyInfo);
            NavigationPage.SetTitleView(this, stackLayout);

            // The container is cleared first so the SKU and counter labels appear only once.
            productDesc.Children.Clear();
            lblSKU.Text = product.ProductCode;
            productDesc.Children.Add(lblSKU);
            lblCompleted.Text = "Completed: " + product.LoadQty + " / " + product.OrderQty;
            productDesc.Children.Add(lblCompleted);
            productDesc.IsVisible = true;
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Puts input in the pallet entry each time the page appears, including on return from
            // the scanner page.
            palletIDEntry.Focus();
        }

        async void Handle_CheckedChanged(object sender, XLabs.EventArgs<bool> e)
        {
            try
            {
                // Checking one box unchecks the other. Unchecking does nothing, so both boxes can
                // end up unchecked.
                switch ((sender as XLabs.Forms.Controls.CheckBox).StyleId)
                {
                    case "chkScan":
                        if (chkManual.Checked && chkScan.Checked)
                        {
                            chkManual.Checked = false;
                            palletIDEntry.Focus();
                        }
                        break;
                    case "chkManual":
                        if (chkScan.Checked && chkManual.Checked)
                        {
                            chkScan.Checked = false;
                            palletIDEntry.Focus();
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void Handle_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                switch ((sender as Entry).StyleId)
                {
                    case "palletIDEntry":
                        // The cancel icon shows only while the entry holds text.
                        if (!String.IsNullOrEmpty(palletIDEntry.Text))
                            palletIDCancel.IsVisible = true;
                        else
                            palletIDCancel.IsVisible = false;

                        // In manual mode no lookup happens here; it waits for Completed or
                        // Unfocused instead.
                        if (chkScan.Checked && !String.IsNullOrEmpty(palletIDEntry.Text))
                        {
                            // The lookup is async void and not awaited, so each text change starts
                            // its own request and its errors are shown inside that method.
                            GetPickingProductDetails(palletIDEntry.Text);
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void Handle_Completed(object sender, EventArgs e)
        {
            try
            {
                switch ((sender as Entry).StyleId)
                {
                    case "palletIDEntry":
                        // Completed runs the lookup whatever the mode, so in scan mode the same ID
                        // can be fetched again.
                        if (!string.IsNullOrEmpty(palletIDEntry.Text))
                        {
                            GetPickingProductDetails(palletIDEntry.Text);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
        async void Handle_Unfocused(object sender, EventArgs e)
        {
            try
            {
                switch ((sender as Entry).StyleId)
                {
                    case "palletIDEntry":
                        // Leaving the entry also fetches, so one ID may be looked up by text
                        // change, Completed and Unfocused in turn.
                        if (!string.IsNullOrEmpty(palletIDEntry.Text))
                        {
                            GetPickingProductDetails(palletIDEntry.Text);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");
            }
        }

        public async void Handle_Tapped(object sender, EventArgs e)
        {
            try
            {
                switch ((sender as Image).StyleId)
                {
                    // Clearing the text fires Handle_TextChanged, which hides this icon and skips
                    // the lookup for empty text.
                    case "palletIDCancel":
                        palletIDEntry.Text = "";
                        palletIDEntry.Focus();
                        break;

                    case "palletIDScan":
                        // Scan only with camera permission: check, else request and check again.
                        // If it is still denied, iOS sends the user to settings, and other
                        // platforms just stop.
                        if ((await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera)) == PermissionStatus.Granted)
                        {
                            PalletIDScan();
                            return;
                        }

                        await CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.Camera });
                        // This second check blocks on .Result instead of awaiting.
                        if (CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera).Result == PermissionStatus.Granted)
                        {
                            PalletIDScan();
                            return;
                        }

                        if (Device.RuntimePlatform == Device.iOS)
                        {
                            await DisplayAlert("", "Please grant the permission manually in setting page.", "OK");
                            DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void PalletIDScan()
        {
            try
            {

                // The scanner is pushed before the handler is attached. On a result, analysis
                // stops, the page is popped on the main thread and the text is set. In scan mode
                // that set triggers the lookup through Handle_TextChanged.
                var scanPage = new ZXingScannerPage();
                await Navigation.PushAsync(scanPage);

                scanPage.OnScanResult += (result) =>
                {
                    scanPage.IsAnalyzing = false;
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PopAsync();
                        palletIDEntry.Text = result.Text;
                    });
                };
            }
            catch (Exception ex)
            {
                await DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");
            }
        }


        async void Confirm_VerifyPicking(object sender, EventArgs e)
        {
            try
            {
                // Short-circuiting means Convert.ToInt32 runs only after the three fields are
                // known to be non-empty.
                if (!String.IsNullOrEmpty(palletIDEntry.Text)
                            && !String.IsNullOrEmpty(qtyEntry.Text)
                            && !String.IsNullOrEmpty(uomEntry.Text)
                            && Convert.ToInt32(qtyEntry.Text) > 0)
                {
                    // The typed quantity overrides the one the lookup returned, so the amount
                    // posted is whatever the user left in qtyEntry.
                    publicPicking.Quantity = Convert.ToInt32(qtyEntry.Text);

                    var responseText = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, publicPicking, EvnoTro.Ultis.Settings.SessionBaseURI, ControllerUtil.postVerifyPickingURL(linkId, publicProduct.ProductCode), this);
                    var response = JsonConvert.DeserializeObject<clsResponse>(responseText);

                    // A response that is not good shows nothing and keeps the entered fields.
                    if (response.IsGood)
                    {
                        // Each confirmed pallet adds the quantity sent, in the units of OrderQty.
                        publicLoadQty = publicLoadQty + publicPicking.Quantity;
                        lblCompleted.Text = "Completed: " + publicLoadQty + " / " + publicProduct.OrderQty;

                        // Clearing the pallet entry fires Handle_TextChanged with empty text, so
                        // no lookup starts.
                        palletIDEntry.Text = "";
                        qtyEntry.Text = "";
                        uomEntry.Text = "";
                        palletIDEntry.Focus();

                        await DisplayAlert("Success", "Picking verified.", "OK");
                    }
                }
                else
                {
                    // Only exactly zero gets the quantity message. A negative number or an empty
                    // field gets the generic message, and text that is not a number throws here and
                    // is shown by the catch below.
                    if (!String.IsNullOrEmpty(qtyEntry.Text) && Convert.ToInt32(qtyEntry.Text) == 0)
                    {
                        await DisplayAlert("Error", "Qty must be greater than 0.", "OK");
                    }
                    else
                    {
                        await DisplayAlert("Error", "Please fill in all the mandatory field.", "OK");
                    }
                }

            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
        async void GetPickingProductDetails(string palletID)
        {
            try
            {
                // Reset before the call so a lookup that throws leaves an empty pallet, not the
                // previous one, for confirm to post.
                publicPicking = new clsPalletTrx();
                // A GET with no body, built from linkId, the product code and the scanned pallet
                // ID.
                var responseText = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, EvnoTro.Ultis.Settings.SessionBaseURI, ControllerUtil.getPickPalletURL(linkId, publicProduct.ProductCode, palletID), this);
                var response = JsonConvert.DeserializeObject<clsResponse>(responseText);

                if (response.IsGood)
                {
                    // Result is read from the raw text into clsPalletTrx. A response that is not
                    // good leaves the empty pallet and the qty and UOM fields unchanged.
                    publicPicking = JObject.Parse(responseText)["Result"].ToObject<clsPalletTrx>();
                    // Shows the pallet's quantity as a starting value that the user may lower or
                    // change before confirming.
                    qtyEntry.Text = publicPicking.Quantity.ToString();
                    uomEntry.Text = publicPicking.Uom;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
