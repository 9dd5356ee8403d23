/*
 * Shows the cargo orders pending for one step, chosen by the menu id, and lets the user confirm
 * one. The pending list is fetched again each time the page appears and after each successful
 * confirm. Selecting an order fills the form from that item, whether the order is tapped, typed or
 * scanned. Confirm checks the fields for the step, writes them into the selected item and posts
 * the whole item to the save path for the same menu id. Measuring shows the size and weight
 * entries, and the other steps show only the quantity.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EvnoTro.Models;
using EvnoTro.Models.Warehouse;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace EvnoTro.LGC
{
    /// <summary>
    /// The cargo waiting for the menu's step (CargoRec receiving, CargoLoad loading, CargoMeasure
    /// measuring). An order is picked from the list or by its number; Confirm posts it with the
    /// quantity received or loaded, or with its measured size and weight.
    /// </summary>
    public partial class PendingReceiving_Loading : ContentPage
    {
        readonly string menu;
        /// <summary>
        /// Replaced wholesale on each good fetch; FindOrder searches only this last loaded list.
        /// </summary>
        List<clsCargoItem> cargoItems = new List<clsCargoItem>();
        /// <summary>
        /// The item the form edits; null hides the form and makes Confirm refuse with the
        /// mandatory-field alert.
        /// </summary>
        clsCargoItem selected;

        public PendingReceiving_Loading(string menuId)
        {
            InitializeComponent();
            menu = menuId;
            // Any id other than CargoRec or CargoLoad is titled as measurement.
            Title = menuId == "CargoRec" ? "Cargo Receiving" : menuId == "CargoLoad" ? "Cargo Loading" : "Cargo Measurement";
            measureStack.IsVisible = menuId == "CargoMeasure";
            qtyEntry.IsVisible = !measureStack.IsVisible;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so the list is refetched whenever the page comes back into
            // view, including after the scanner page is popped.
            GetPendingList();
        }

        async void GetPendingList()
        {
            try
            {
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getPendingCargoURL(menu), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    cargoItems = JObject.Parse(response)["Result"].ToObject<List<clsCargoItem>>();
                    cargoList.ItemsSource = cargoItems;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Passing null clears the selection and hides the form without touching the entry texts.
        /// </summary>
        void Select(clsCargoItem item)
        {
            selected = item;
            cargoForm.IsVisible = item != null;
            if (item == null)
                return;
            orderNoEntry.Text = item.OrderNo;
            cargoDesc.Text = item.OrderNo + " " + item.Description + " " + item.Marking + " (" + item.Qty + " " + item.Uom + ")";
            qtyEntry.Text = item.Qty.ToString();
            // Sizes are written with the invariant culture so that Size can parse them back with
            // the same '.' decimal separator.
            lengthEntry.Text = item.Length.ToString(CultureInfo.InvariantCulture);
            widthEntry.Text = item.Width.ToString(CultureInfo.InvariantCulture);
            heightEntry.Text = item.Height.ToString(CultureInfo.InvariantCulture);
            weightEntry.Text = item.Weight.ToString(CultureInfo.InvariantCulture);
        }

        async void FindOrder(string orderNo)
        {
            // Matches order numbers ignoring case; with no match Select(null) hides the form
            // before the alert is shown.
            Select(cargoItems.FirstOrDefault(x => string.Equals(x.OrderNo, orderNo, StringComparison.OrdinalIgnoreCase)));
            if (selected == null)
                await DisplayAlert("Error", "Order " + orderNo + " is not pending.", "OK");
        }

        void Handle_Completed(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(orderNoEntry.Text))
                FindOrder(orderNoEntry.Text);
        }

        void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            Select((clsCargoItem)e.Item);
        }

        async void Handle_Tapped(object sender, EventArgs e)
        {
            try
            {
                if (!await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Camera, Permission.Unknown))
                    return;
                ZXingScannerPage scanPage = new ZXingScannerPage();
                scanPage.OnScanResult += (result) =>
                {
                    scanPage.IsAnalyzing = false;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PopAsync();
                        FindOrder(result.Text);
                    });
                };
                await Navigation.PushAsync(scanPage);
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// True only for a positive number in invariant format: 12.5 passes, while 0, -3, empty
        /// text and 1,5 fail.
        /// </summary>
        static bool Size(Entry entry, out double value) => double.TryParse(entry.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) && value > 0;

        async void Confirm_Clicked(object sender, EventArgs e)
        {
            try
            {
                double length = 0, width = 0, height = 0, weight = 0;
                int qty = 0;
                bool measure = menu == "CargoMeasure";
                // Measuring needs all four sizes positive, the other steps a positive whole
                // quantity; && stops at the first failing check, and the alert then returns before
                // any value is used.
                if (selected == null || !(measure ? Size(lengthEntry, out length) && Size(widthEntry, out width) && Size(heightEntry, out height) && Size(weightEntry, out weight)
                                                  : int.TryParse(qtyEntry.Text, out qty) && qty > 0))
                {
                    await DisplayAlert("Error", "Please fill in all the mandatory field.", "OK");
                    return;
                }
                if (measure)
                {
                    // The selected list item itself is changed before posting, so these values
                    // stay on it whatever the response.
                    selected.Length = length;
                    selected.Width = width;
                    selected.Height = height;
                    selected.Weight = weight;
                }
                else
                    selected.Qty = qty;
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, selected, Settings.SessionBaseURI, ControllerUtil.postSaveCargoURL(menu), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    await DisplayAlert("Success", "Cargo updated.", "OK");
                    orderNoEntry.Text = "";
                    // Clears the selection, then refetches so the list shows the server's state
                    // after the update.
                    Select(null);
                    GetPendingList();
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
