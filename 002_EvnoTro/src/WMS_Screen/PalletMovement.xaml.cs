/*
 * Moves one pallet at a time in two steps that share the palletTrx field. A lookup, started by
 * pressing Enter in the pallet id or by scanning one, clears the screen and then fills palletTrx,
 * the old location and the summary from the server. Confirm posts only once that lookup has
 * succeeded and a new location is given, and it sends the looked-up object back with NewLocation
 * set. After a good move every field is cleared and focus returns to the pallet id for the next
 * pallet.
 */
using System;
using EvnoTro.Models;
using EvnoTro.Models.Warehouse;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace EvnoTro.WMS_Screen
{
    /// <summary>
    /// Moves a pallet to a new location: the pallet is looked up for the record the page was
    /// opened with (the Pallet Movement menu entry or a picking row), its summary and current
    /// location are shown, and Confirm posts the movement with the new location.
    /// </summary>
    public partial class PalletMovement : ContentPage
    {
        /// <summary>
        /// Its Id goes into every lookup URL and its Name into the title.
        /// </summary>
        readonly ListItems record;
        /// <summary>
        /// Null until a lookup succeeds, and null again after a move; Confirm refuses while it is
        /// null.
        /// </summary>
        clsPalletTrx palletTrx;

        public PalletMovement(ListItems item)
        {
            InitializeComponent();
            record = item;
            StackLayout sl = new StackLayout();
            sl.Children.Add(new Label { Text = item.Name, TextColor = Color.White, FontSize = 15 });
            sl.Children.Add(new Label { Text = Settings.SubTitle, TextColor = Color.White, FontSize = 10 });
            NavigationPage.SetTitleView(this, sl);
            recordDesc.Text = item.Summary;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            palletIdEntry.Focus();
        }

        void Handle_Completed(object sender, EventArgs e)
        {
            // An empty id starts no lookup.
            if (!string.IsNullOrEmpty(palletIdEntry.Text))
                GetPallet(palletIdEntry.Text);
        }

        async void GetPallet(string palletId)
        {
            // Cleared before the call so that a failed or refused lookup leaves no earlier pallet
            // behind to be moved by mistake.
            palletTrx = null;
            summaryDescription.Children.Clear();
            oldLocationEntry.Text = "";
            try
            {
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getPalletTrxURL(record.Id, palletId), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    // The same response is read twice: first for IsGood, then its Result part as
                    // the pallet record.
                    palletTrx = JObject.Parse(response)["Result"].ToObject<clsPalletTrx>();
                    oldLocationEntry.Text = palletTrx.OldLocation;
                    // A row with Caption "Qty" and Value "10" shows "Qty: 10"; a row without a
                    // caption shows its value alone.
                    foreach (clsCaptionValue captionValue in palletTrx.Summary)
                        summaryDescription.Children.Add(new Label { Text = string.IsNullOrEmpty(captionValue.Caption) ? captionValue.Value : captionValue.Caption + ": " + captionValue.Value });
                    newLocationEntry.Focus();
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void Handle_Tapped(object sender, EventArgs e)
        {
            try
            {
                bool pallet = (sender as Image).StyleId == "palletScan";
                if (!await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Camera, Permission.Unknown))
                    return;
                ZXingScannerPage scanPage = new ZXingScannerPage();
                scanPage.OnScanResult += (result) =>
                {
                    scanPage.IsAnalyzing = false;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PopAsync();
                        // A scanned pallet id is looked up at once; a scanned location only fills
                        // the entry.
                        if (pallet)
                        {
                            palletIdEntry.Text = result.Text;
                            GetPallet(result.Text);
                        }
                        else
                            newLocationEntry.Text = result.Text;
                    });
                };
                await Navigation.PushAsync(scanPage);
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void Confirm_Movement(object sender, EventArgs e)
        {
            try
            {
                // palletTrx is also null when an id was typed but never looked up, or when its
                // lookup failed.
                if (palletTrx == null || string.IsNullOrEmpty(newLocationEntry.Text))
                {
                    await DisplayAlert("Error", "Please fill in all the mandatory field.", "OK");
                    return;
                }
                // Only NewLocation changes; the rest of the object goes back as the server sent
                // it.
                palletTrx.NewLocation = newLocationEntry.Text;
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, palletTrx, Settings.SessionBaseURI, ControllerUtil.postSavePalletTrxURL(), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    await DisplayAlert("Success", "Pallet moved.", "OK");
                    // Resets the page to the same state as a fresh page.
                    palletTrx = null;
                    palletIdEntry.Text = "";
                    oldLocationEntry.Text = "";
                    newLocationEntry.Text = "";
                    summaryDescription.Children.Clear();
                    palletIdEntry.Focus();
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
