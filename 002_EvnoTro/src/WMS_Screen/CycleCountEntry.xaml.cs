/*
 * Records one product count at a time against a single location of a cycle count. The constructor
 * fixes the record and count version, and locks the location when one is passed in, so every
 * Confirm in a session posts to the same record and version. Focus moves from location to product
 * to quantity, whether the user presses Enter or scans. After a good save only product and
 * quantity are cleared, so the next product at the same location can be counted straight away.
 */
using System;
using EvnoTro.Models;
using EvnoTro.Models.Warehouse;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace EvnoTro.WMS_Screen
{
    /// <summary>
    /// Counts a product at a location of a cycle count: the location comes from CycleCountProduct
    /// (empty after Skip or for a count without a filter, then the user enters it), the product
    /// and quantity are scanned or typed, and Confirm posts the count.
    /// </summary>
    public partial class CycleCountEntry : ContentPage
    {
        readonly ListItems selectedItem;
        /// <summary>
        /// Parsed once from the record's name: "CC01/3" gives 3. A name with no "/" throws in the
        /// constructor, and a non-numeric part throws a FormatException.
        /// </summary>
        readonly int countVer;

        public CycleCountEntry(ListItems item, string location)
        {
            InitializeComponent();
            StackLayout sl = new StackLayout();
            sl.Children.Add(new Label { Text = "Cycle Count Entry", TextColor = Color.White, FontSize = 15 });
            sl.Children.Add(new Label { Text = Settings.SubTitle, TextColor = Color.White, FontSize = 10 });
            NavigationPage.SetTitleView(this, sl);

            selectedItem = item;
            // The count version is the part after "/" in the name, as CycleCountProduct reads it.
            countVer = Convert.ToInt16(item.Name.Split('/')[1]);
            countDesc.Text = item.Summary;
            locationEntry.Text = location;
            // A location passed in is fixed; only an empty one can be typed or scanned.
            locationEntry.IsEnabled = string.IsNullOrEmpty(location);
        }

        /// <summary>
        /// Focus starts on the location only when it is editable and still empty, otherwise on the
        /// product.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            (locationEntry.IsEnabled && string.IsNullOrEmpty(locationEntry.Text) ? locationEntry : productEntry).Focus();
        }

        void Handle_Completed(object sender, EventArgs e)
        {
            // Any entry other than the location, including the quantity entry itself, sends focus
            // to the quantity.
            if ((sender as Entry).StyleId == "locationEntry")
                productEntry.Focus();
            else
                qtyEntry.Focus();
        }

        async void Handle_Tapped(object sender, EventArgs e)
        {
            try
            {
                Entry target = (sender as Image).StyleId == "locationScan" ? locationEntry : productEntry;
                // A fixed location cannot be overwritten by a scan, and without camera permission
                // no scanner opens.
                if (!target.IsEnabled || !await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Camera, Permission.Unknown))
                    return;
                ZXingScannerPage scanPage = new ZXingScannerPage();
                scanPage.OnScanResult += (result) =>
                {
                    // Stops analysing so that a second frame cannot pop the page twice.
                    scanPage.IsAnalyzing = false;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // The scanner page is popped before text and focus are set on this page.
                        await Navigation.PopAsync();
                        target.Text = result.Text;
                        (target == locationEntry ? productEntry : qtyEntry).Focus();
                    });
                };
                await Navigation.PushAsync(scanPage);
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void Confirm_Count(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(locationEntry.Text) || string.IsNullOrEmpty(productEntry.Text) || string.IsNullOrEmpty(qtyEntry.Text))
                {
                    await DisplayAlert("Error", "Please fill in all the mandatory field.", "OK");
                    return;
                }
                // A quantity such as "12a" or "1.5" makes Convert.ToInt32 throw; the catch shows
                // the message and nothing is posted.
                clsWhsItem count = new clsWhsItem { LocationId = locationEntry.Text, ProductCode = productEntry.Text, LoadQty = Convert.ToInt32(qtyEntry.Text) };
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, count, Settings.SessionBaseURI, ControllerUtil.postCycleCountEntryURL(selectedItem.Id, countVer), this);
                // On a bad response the entries keep their values so the user can retry.
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    await DisplayAlert("Success", "Count saved.", "OK");
                    productEntry.Text = "";
                    qtyEntry.Text = "";
                    productEntry.Focus();
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
