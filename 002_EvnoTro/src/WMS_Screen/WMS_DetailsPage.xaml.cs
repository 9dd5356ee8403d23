/*
 * Shows one warehouse record and reloads it from detailUri every time the page appears, so changes
 * made on pages pushed from here show on return. The loaded header is kept in a field that the
 * toolbar commands and item taps read at the moment they run, not when they were built. Toolbar
 * items are added only on the first good load.
 */
using System;
using System.Linq;
using EvnoTro.Models;
using EvnoTro.Models.Warehouse;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvnoTro.WMS_Screen
{
    /// <summary>
    /// A tally, packing or picking record from the list screen: its details and items. Tally-in
    /// items open the pallet entry, a tally in by pallet opens TallyInByPallet, and every record
    /// can take VAS charges.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WMS_DetailsPage : ContentPage
    {
        /// <summary>
        /// detailUri is the GET address for the record; action is passed on unchanged to the pallet
        /// entry.
        /// </summary>
        readonly string detailUri, action;
        readonly ListItems record;
        /// <summary>
        /// Starts as an empty header and is replaced on each good load.
        /// </summary>
        clsWhsHeader header = new clsWhsHeader();

        public WMS_DetailsPage(string detailUri, ListItems item, string action)
        {
            InitializeComponent();
            this.detailUri = detailUri;
            this.action = action;
            record = item;
            Title = item.Name + " # " + item.Id;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Opened from the check list: the check list page leaves the stack, as in TallyInByProduct.
            if (Settings.IsFromCheckList && Navigation.NavigationStack.Count > 3)
                Navigation.RemovePage(Navigation.NavigationStack[Navigation.NavigationStack.Count - 2]);
            // Cleared after use so that later returns to this page do not remove another page.
            Settings.IsFromCheckList = false;
            GetDetails();
        }

        async void GetDetails()
        {
            try
            {
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, detailUri, this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    header = JObject.Parse(response)["Result"].ToObject<clsWhsHeader>();
                    detailsDesc.Children.Clear();
                    // Summary rows come before detail rows, and only rows with Display set are
                    // shown.
                    foreach (clsCaptionValue cv in header.Summary.Concat(header.Details).Where(x => x.Display))
                        detailsDesc.Children.Add(new Label { Text = string.IsNullOrEmpty(cv.Caption) ? cv.Value : cv.Caption + ": " + cv.Value });
                    itemList.ItemsSource = header.Items;

                    // GetDetails runs on every appearance, so this check keeps the buttons from
                    // being added again. The lambdas read header when tapped, so they use the
                    // latest Id.
                    if (ToolbarItems.Count == 0)
                    {
                        if (record.Category == "TallyInPallet")
                            ToolbarItems.Add(new ToolbarItem { Text = "Tally By Pallet", Command = new Command(async () => await Navigation.PushAsync(new TallyInByPallet(header.Id))) });
                        ToolbarItems.Add(new ToolbarItem { Text = "VAS", Command = new Command(async () => await Navigation.PushAsync(new VASChargeList(header.Id, "VAS # " + header.Id))) });
                    }
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing the selection lets the same row be tapped again.
            itemList.SelectedItem = null;
            // Only TallyIn rows open an entry page; other categories ignore taps.
            if (record.Category == "TallyIn")
                await Navigation.PushAsync(new oldTallyInPalletEntry((clsWhsItem)e.Item, header.Id, action));
        }
    }
}
