/*
 * Shows a server-backed list page whose header, fetch address and tap behaviour are all chosen by
 * the menu entry it is built with. GetListData fetches the address held in uri and rebuilds the
 * local database cache for that entry (for CycleCount, an in-memory list instead), and
 * LoadListData binds the cached rows to the list view. The search bar and the two combo boxes
 * filter whichever row set is current by replacing the list's ItemsSource, so the last filter
 * applied wins. Taps, the header icon and the buttons lead to detail pages, popups, a barcode
 * scanner or further web calls according to the entry's Id. App refresh messages and every
 * reappearance of the page trigger a new fetch.
 */
using EvnoTro.Models;
using EvnoTro.Models.Warehouse;
using EvnoTro.FleetScreen;
using EvnoTro.HaulageScreen;
using EvnoTro.ZENVIVEL;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using EvnoTro.WMS_Screen;
using EvnoTro.Yard;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Geolocator;
using Plugin.Permissions.Abstractions;
using Rg.Plugins.Popup.Services;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.ComboBox;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;
using Zebra.Sdk.Comm;
using Zebra.Sdk.Printer;
using System.Threading.Tasks;

namespace EvnoTro.Droid
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ListViewTemplateAndroid : ContentPage
    {
        #region Properties
        bool bluetoothIsConnected;
        /// <summary>
        /// Static, so the connection and printer opened by openBluetoothConnection are shared by
        /// every instance of this page and outlive any one of them.
        /// </summary>
        static IConnection lvtBluetoothConnection = null;
        static IZebraPrinter lvtBluetoothPrinter = null;

        /// <summary>
        /// Block ids for the block filter; GetComboBoxData refills it on every appearance, with All
        /// always first and then the ids from the server.
        /// </summary>
        List<string> blocksID = new List<string>();
        /// <summary>
        /// These strings must match the cases in Handle_SelectionChanged exactly, because the date
        /// filter switches on the selected text.
        /// </summary>
        List<string> dateOption = new List<string>() { "All", "Closing Today", "Closing Tomorrow", "Closing After Tomorrow" };

        readonly ListItems menuEntry;
        /// <summary>
        /// Rows read back from the local database by LoadListData; the field is replaced with a new
        /// collection on each load, so a reference to an older instance goes stale.
        /// </summary>
        ObservableCollection<ListItems> cachedRows = new ObservableCollection<ListItems>();
        /// <summary>
        /// Filled only when the entry is CycleCount and cleared at the start of each fetch; its
        /// being empty is how the filters tell they should use cachedRows.
        /// </summary>
        readonly ObservableCollection<ListItems> cycleCountRows = new ObservableCollection<ListItems>();
        /// <summary>
        /// Raw server records from the last successful fetch; JobList start-movement taps and PO
        /// taps look rows up here by Id.
        /// </summary>
        List<clsHaulageModel> records;

        string publicIssueList = "";
        string publicWorkOrderID = "";
        string uri;
        long publicEventRecordID;
        /// <summary>
        /// Fetched after each load in the haulage builds and handed to NewJobDetails.
        /// </summary>
        List<string> wbPrefixList = new List<string>();
        /// <summary>
        /// Set by GetFuelCardAcknowledgement and read by the confirm prompt and
        /// AcknowledgeFuelCard, so those must run in that order.
        /// </summary>
        string publicFuelCardNo = "";
        /// <summary>
        /// Typed views of the same Result array as records, parsed only for the entries that need
        /// them; the tap handler finds a row's record in them by Id, and a missing Id makes First
        /// throw into the handler's catch.
        /// </summary>
        List<clsGatePass> gatePassList = new List<clsGatePass>();
        List<clsWhsHeader> cycleCountList = new List<clsWhsHeader>();
        List<clsWhsHeader> tallyInOutList = new List<clsWhsHeader>();
        #endregion

        /// <summary>
        /// Sets up controls and message subscriptions only; the first fetch happens in OnAppearing.
        /// </summary>
        public ListViewTemplateAndroid(ListItems items, string callUri)
        {
            InitializeComponent();

            // Only these three button captions are localised here; the title is localised further
            // down, and only for CartonBox.
            if (Settings.Language == "Chinese")
            {
                btnCreateCartonBox.Text = "创建纸箱编号";
                btnPrint.Text = "打印纸箱条码标签";
                btnCancel.Text = "取消";
            }

            // The entry Id picks the header icon and which filter controls show; Ids with no case
            // keep the layout's defaults.
            switch (items.Id)
            {
                case "FuelCost":
                    icon.Source = "refuel.png";
                    break;
                case "LogBook":
                    icon.Source = "truck.png";
                    // LogBook swaps the search bar for a date picker, whose changes rewrite uri in
                    // Handle_DateSelected.
                    logBookDate.IsVisible = true;
                    searchBar.IsVisible = false;
                    break;
                case "PendingStorage":
                    icon.IsVisible = false;
                    break;
                case "ContainerInquiry":
                case "YardInventory":
                    icon.IsVisible = false;
                    searchBar.IsVisible = false;
                    // Only these two entries show the combo boxes, and that visibility is what
                    // makes OnAppearing load the block data.
                    blockComboBox.IsVisible = true;
                    dateComboBox.IsVisible = true;
                    break;
                case "CartonBox":
                    btnCreateCartonBox.IsVisible = true;
                    // These subscriptions fire for every page instance still on the navigation
                    // stack, not just the visible one. A page taken off the stack drops them.
                    MessagingCenter.Subscribe<App>(this, "RefreshCartonList", (sender) =>
                    {
                        GetListData();
                    });

                    MessagingCenter.Subscribe<App>(this, "PrintCartonLabel", (sender) =>
                    {
                        DisplayAlert("Success", "Printing label.", "OK");
                    });
                    break;
                case "WorkOrder":
                case "ServiceRequest":
                    icon.Source = "addbutton.png";
                    break;

                case "YardInbound":
                    icon.Source = "addbutton.png";
                    break;
            }

            // The URL, not the Id, decides these layouts; any URL containing Parcel/List gets the
            // carton controls whatever the entry Id is.
            if (callUri.Contains("Parcel/List"))
            {
                ZENVIVELCartonStack.IsVisible = true;
            }
            else if (callUri.Contains("Trucking/List"))
            {
                truckingScan_icon.IsVisible = true;
                controlStack.IsVisible = false;
            }

            // Writes to the ListItems object passed in, so anything else holding that object also
            // sees the new name, not just this title.
            if (items.Id == "CartonBox" && Settings.Language == "Chinese")
            {
                items.Name = "纸箱";
            }

            // The title view stacks the entry name over the session subtitle, both in white.
            StackLayout stackLayout = new StackLayout();
            Label titleLabel = new Label { Text = items.Name, FontSize = 15, TextColor = System.Drawing.Color.White };
            Label subTitleLabel = new Label { Text = Settings.SubTitle, FontSize = 10, TextColor = System.Drawing.Color.White };
            stackLayout.Children.Add(titleLabel);
            stackLayout.Children.Add(subTitleLabel);
            NavigationPage.SetTitleView(this, stackLayout);

            // menuEntry picks the per-list behaviour everywhere below. uri is the fetch address
            // and can be replaced by the log-book date picker.
            menuEntry = items;
            uri = callUri;

            // These two are subscribed for every entry, unlike the CartonBox ones above.
            MessagingCenter.Subscribe<App>(this, "RefreshYard", (sender) =>
            {
                GetListData();
            });

            MessagingCenter.Subscribe<App>(this, "RefreshInspection", (sender) =>
            {
                GetListData();
            });
        }

        #region Overrides
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on first show and each time the page is returned to, so the list refreshes
            // after a detail page or popup above it is closed.
            GetListData();
            if (blockComboBox.IsVisible)
            {
                // blockComboBox is visible only for ContainerInquiry and YardInventory, as set in
                // the constructor.
                GetComboBoxData(ControllerUtil.getBlockList());
            }
            // Clears the flag that the job-list scan sets to true before opening NewJobDetails;
            // once this page shows again, the flag stays false until the next such scan.
            Settings.IsFromQR = false;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // A page taken off the navigation stack stops listening, so it no longer refetches
            // and rewrites the cache on these messages.
            if (!Navigation.NavigationStack.Contains(this))
            {
                MessagingCenter.Unsubscribe<App>(this, "RefreshCartonList");
                MessagingCenter.Unsubscribe<App>(this, "PrintCartonLabel");
                MessagingCenter.Unsubscribe<App>(this, "RefreshYard");
                MessagingCenter.Unsubscribe<App>(this, "RefreshInspection");
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The refresh spinner is turned off inside GetListData once the load has ended.
        /// </summary>
        void Handle_Refreshing(object sender, EventArgs e)
        {
            try
            {
                // Shows the overlay spinner as well as the pull-to-refresh one; both are hidden at
                // the end of GetListData.
                loading.IsVisible = true;
                GetListData();
            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void OnFilterTextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Each keystroke filters the full row set afresh, which replaces any block or date
                // filter the combo boxes had applied.
                var searchKey = e.NewTextValue.ToUpper();

                if (string.IsNullOrEmpty(searchKey))
                {
                    // cycleCountRows holds rows only for CycleCount, which is never cached; every
                    // other list filters the cachedRows collection.
                    listView.ItemsSource = cycleCountRows.Count == 0 ? cachedRows : cycleCountRows;
                }
                else
                {
                    // Key and summary are both upper-cased, so the search ignores case.
                    listView.ItemsSource = cycleCountRows.Count == 0 ? cachedRows.Where(x => x.Summary.ToUpper().Contains(searchKey))
                                                                     : cycleCountRows.Where(x => x.Summary.ToUpper().Contains(searchKey));
                }
            }
            catch
            {
                await DisplayAlert("Error", "Please try again.", "OK");
            }
        }

        async void IconTapped(object sender, EventArgs e)
        {
            // Hidden again after the branch below completes, or at the early return when location
            // permission is refused.
            loading.IsVisible = true;
            try
            {
                // FuelCost opens RefuelEntry, but in the haulage builds the server may first
                // require the driver to confirm receipt of a fuel card. GetFuelCardAcknowledgement
                // returns true only when it does; the driver then confirms, and
                // AcknowledgeFuelCard must succeed before the page opens. Answering No, or a
                // failed acknowledgement, opens nothing.
                if (menuEntry.Id == "FuelCost")
                {
                    // With GPS tracking on for this user, the haulage and trucking builds must
                    // also have location permission and an enabled location service; other builds
                    // skip those checks.
                    if (Settings.SessionUserItem.GetGPS)
                    {
                        if (Settings.App == "renratro.Mobile.TELDAVEXHaulage" || Settings.App == "renratro.Mobile.TELDAVEXHaulageTest" || Settings.App == "com.renratro.TELDAVEXHaulage" ||
                            Settings.App == "renratro.Mobile.TELDAVEXTrucking" || Settings.App == "com.renratro.TELDAVEXTrucking")
                        {
                            if (await DependencyService.Get<CommonFunctionInterface>().CheckLocationPermissionAtMainMenu(this) == false)
                            {
                                loading.IsVisible = false;
                                return;
                            }

                            // Permission alone is not enough: a device with location turned off
                            // gets an error and no entry page.
                            var locator = CrossGeolocator.Current;
                            if (locator != null && locator.IsGeolocationEnabled)
                            {
                                if (Settings.App == "renratro.Mobile.TELDAVEXHaulage" || Settings.App == "renratro.Mobile.TELDAVEXHaulageTest" || Settings.App == "com.renratro.TELDAVEXHaulage")
                                {
                                    //get fuel card
                                    if(await GetFuelCardAcknowledgement())
                                    {
                                        if(await DisplayAlert("", "Confirm receive Card No. " + publicFuelCardNo + " ?", "Yes", "No"))
                                        {
                                            if (await AcknowledgeFuelCard())
                                            {
                                                await Navigation.PushAsync(new RefuelEntry(menuEntry.Name, menuEntry.Action));
                                            }
                                        }                                        
                                    }
                                    else
                                    {
                                        await Navigation.PushAsync(new RefuelEntry(menuEntry.Name, menuEntry.Action));
                                    }
                                }
                                else
                                {
                                    await Navigation.PushAsync(new RefuelEntry(menuEntry.Name, menuEntry.Action));
                                }
                            }
                            else
                            {
                                await DisplayAlert("Error", "Please enable GPS or Location Service.", "OK");
                            }
                        }
                        else
                        {
                            if (Settings.App == "renratro.Mobile.TELDAVEXHaulage" || Settings.App == "renratro.Mobile.TELDAVEXHaulageTest" || Settings.App == "com.renratro.TELDAVEXHaulage")
                            {
                                //get fuel card
                                if (await GetFuelCardAcknowledgement())
                                {
                                    if (await DisplayAlert("", "Confirm receive Card No. " + publicFuelCardNo + " ?", "Yes", "No"))
                                    {
                                        if (await AcknowledgeFuelCard())
                                        {
                                            await Navigation.PushAsync(new RefuelEntry(menuEntry.Name, menuEntry.Action));
                                        }
                                    }
                                }
                                else
                                {
                                    await Navigation.PushAsync(new RefuelEntry(menuEntry.Name, menuEntry.Action));
                                }
                            }
                            else
                            {
                                await Navigation.PushAsync(new RefuelEntry(menuEntry.Name, menuEntry.Action));
                            }                            
                        }
                    }
                    else
                    {
                        // GPS tracking is off for this user, so there is no location check, but
                        // haulage builds still go through the same card acknowledgement.
                        if (Settings.App == "renratro.Mobile.TELDAVEXHaulage" || Settings.App == "renratro.Mobile.TELDAVEXHaulageTest" || Settings.App == "com.renratro.TELDAVEXHaulage")
                        {
                            //get fuel card
                            if (await GetFuelCardAcknowledgement())
                            {
                                if(await DisplayAlert("", "Confirm receive Card No. " + publicFuelCardNo + " ?", "Yes", "No"))
                                {
                                    if (await AcknowledgeFuelCard())
                                    {
                                        await Navigation.PushAsync(new RefuelEntry(menuEntry.Name, menuEntry.Action));
                                    }
                                }                                
                            }
                            else
                            {
                                await Navigation.PushAsync(new RefuelEntry(menuEntry.Name, menuEntry.Action));
                            }
                        }
                        else
                        {
                            await Navigation.PushAsync(new RefuelEntry(menuEntry.Name, menuEntry.Action));
                        }
                    }
                }
                else if (menuEntry.Id == "LogBook")
                {
                    await Navigation.PushAsync(new LogEntry("", menuEntry.Name));
                }
                else if (menuEntry.Id == "WorkOrder")
                {
                    // Reset Current Work Order ID to empty when selected from Menu Item
                    Settings.WorkOrderID = string.Empty;

                    await Navigation.PushAsync(new EvnoTro.FleetScreen.WorkOrder());
                }
                else if (menuEntry.Id == "ServiceRequest")
                {
                    await Navigation.PushAsync(new EvnoTro.FleetScreen.ServiceRequest());
                }
                else if (menuEntry.Id == "YardInbound")
                {
                    // YardInbound's add icon opens a popup built from the menu entry itself rather
                    // than from a row.
                    await PopupNavigation.Instance.PushAsync(new YardListPopUp(menuEntry, menuEntry.Id));
                }
                else if (await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Camera, Permission.Unknown) == true)
                {
                    ScanBarCode();
                }
                else
                {
                    // On iOS the first refusal is only recorded; from the second refusal on, the
                    // user is told to grant the permission manually and is sent to the settings
                    // page. Android shows no message.
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        if (Settings.iOSCameraPermissionDeniedBefore == true)
                        {
                            await DisplayAlert("", "Please grant the permission manually in setting page.", "OK");
                            DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                        }
                        else
                        {
                            Settings.iOSCameraPermissionDeniedBefore = true;
                        }
                    }
                }
                loading.IsVisible = false;
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void ScanBarCode()
        {
            try
            {
                // The handlers are attached after the scanner is pushed, and they run for every
                // code it reads until it is popped.
                var scanPage = new ZXingScannerPage();
                await Navigation.PushAsync(scanPage);
                // Analysis stops at each result before the main thread handles it, so a code held
                // before the camera isn't processed twice.
                scanPage.OnScanResult += (result) => scanPage.PauseAnalysis();
                // Scan results arrive off the UI thread, so navigation, alerts and searchBar
                // changes are marshalled to the main thread.
                scanPage.OnScanResult += (result) =>
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // Only the haulage builds give JobList scans their own meaning; any other
                    // list, or a JobList in another build, treats the scan as search text.
                    if (menuEntry.Id == "JobList")
                    {
                        if (Settings.App == "renratro.Mobile.TELDAVEXHaulage" || Settings.App == "renratro.Mobile.TELDAVEXHaulageTest")
                        {
                            scanPage.PauseAnalysis();

                            // Expected payload is "MiteRen;<process id>;<driver id>;<container
                            // no>". A MiteRen code with fewer than four ';' fields fails the scan.
                            if (result.Text.Contains("MiteRen") && ((result.Text).Split(';')[0] == "MiteRen") && result.Text.Split(';').Length >= 4)
                            {
                                bool addNewJob = false;
                                // Example: a code of the form prefix;P1;D1;CONT123 gives process
                                // P1, driver D1 and container CONT123. The process and driver ids
                                // go into Settings before the container is checked, so they are
                                // set even when the check fails.
                                string containerNo = result.Text.Split(';')[3];
                                Settings.QRProcessId = result.Text.Split(';')[1];
                                Settings.QRDriverId = result.Text.Split(';')[2];

                                // A MiteRen code only counts if its container is already on the
                                // loaded job list.
                                foreach (ListItems item in cachedRows)
                                {
                                    if (containerNo == item.ContainerNo)
                                    {
                                        addNewJob = true;
                                        break;
                                    }
                                }

                                if (addNewJob)
                                {
                                    // The first row carrying this container decides the job id and
                                    // title stored for NewJobDetails.
                                    var filtered = cachedRows.Where(x => x.ContainerNo == containerNo);
                                    Settings.SessionCurrentJobId = filtered.First().Id;
                                    Settings.Title = filtered.First().Title;

                                    // A row with no ClientPlace is rejected with the error below;
                                    // a code the service does not accept shows nothing and leaves
                                    // the scanner running.
                                    if (!string.IsNullOrEmpty(filtered.First().ClientPlace))
                                    {
                                        // The code is checked against the MiteRen service before
                                        // the user is asked to confirm.
                                        if (JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.MiteRenBaseURL + "/", ControllerUtil.getValidateMiteRenQRCode(result.Text), this)).IsGood == true)
                                        {
                                            if (await DisplayAlert("", "Confirm the " + filtered.First().ClientPlace + " of " + containerNo + " ?", "Yes", "No"))
                                            {
                                                // Pops the scanner before pushing NewJobDetails so
                                                // the job page sits directly above this list;
                                                // answering No only closes the scanner.
                                                await Navigation.PopAsync();
                                                Settings.IsFromQR = true;
                                                await Navigation.PushAsync(new NewJobDetails(wbPrefixList));
                                            }
                                            else
                                            {
                                                await Navigation.PopAsync();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        DependencyService.Get<IAudio>().PlayAudioFile("error.mp3");
                                        await DisplayAlert("Error", "No container found delivery / collect from client.", "OK");
                                    }
                                }
                                else
                                {
                                    DependencyService.Get<IAudio>().PlayAudioFile("error.mp3");
                                    await DisplayAlert("Error", "Container No. does not exist in Job List.", "OK");
                                }

                                // Lets the scanner read the next code after the first handler
                                // paused it.
                                scanPage.ResumeAnalysis();
                            }
                            else if (result.Text.Contains("|"))
                            {
                                // Codes containing a bar are attendance check-ins;
                                // CallAttendanceWebService pops the scanner only when the check-in
                                // succeeds.
                                await CallAttendanceWebService(result.Text);

                                scanPage.ResumeAnalysis();
                            }
                            else if(!result.Text.Contains("MiteRen") && ((result.Text).Split(';')[0] != "MiteRen"))
                            {
                                DependencyService.Get<IAudio>().PlayAudioFile("success.mp3");

                                if (JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.addJobURL(result.Text), this)).IsGood == true)
                                {
                                    // Marks the job list as changed in Settings and refetches it
                                    // here; the toast text below is what turns the toast green in
                                    // displayToast.
                                    Settings.RefreshListView = "Yes";
                                    GetListData();
                                    displayToast("Job added to job list.");
                                }

                                scanPage.ResumeAnalysis();
                            }
                            else
                            {
                                // Only codes that contain the prefix but fail the first test end
                                // up here, such as prefix;P1;D1 with three fields, or a code whose
                                // first field is not exactly the prefix.
                                await DisplayAlert("Error", "Scanning fail, please try again.", "OK");
                                scanPage.ResumeAnalysis();
                            }
                        }
                        else
                        {
                            //Only scan to search for jobs
                            await Navigation.PopAsync();
                            // Setting the text fires OnFilterTextChanged, so the list narrows to
                            // rows whose summary contains the scanned code.
                            searchBar.Text = result.Text;
                        }
                    }
                    else
                    {
                        await Navigation.PopAsync();
                        searchBar.Text = result.Text;
                    }
                });
            }
            catch (Exception e)
            {
                await DisplayAlert("Catch", e.StackTrace, "OK");
                await DisplayAlert("Error", e.Message, "OK");
            }
        }

        public void displayToast(string message)
        {
            // A two-second toast at the bottom with black text; the three-argument FromArgb gives
            // full alpha.
            var toastConfig = new Acr.UserDialogs.ToastConfig(message);
            toastConfig.SetDuration(2000);
            toastConfig.Position = Acr.UserDialogs.ToastPosition.Bottom;
            toastConfig.SetMessageTextColor(System.Drawing.Color.FromArgb(0, 0, 0));

            // Only this exact message gets a green background; every other message keeps the
            // default background.
            if (message == "Job added to job list.")
            {
                toastConfig.SetBackgroundColor(System.Drawing.Color.FromArgb(50, 205, 50));
            }

            Acr.UserDialogs.UserDialogs.Instance.Toast(toastConfig);
        }

        void Handle_DateSelected(object sender, DateChangedEventArgs e)
        {
            // Points uri at the log history for the chosen day, written as a four-digit year,
            // month and day joined by dashes. Later refreshes, including those on reappearance,
            // keep using that day.
            uri = ControllerUtil.getLogHistoryURL(e.NewDate.ToString("yyyy-MM-dd"));
            GetListData();
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            try
            {
                // Parcel pages are recognised by their URL, so their rows always open the parcel
                // popup whatever the entry Id is.
                if (uri.Contains("Parcel/List"))
                {
                    await PopupNavigation.Instance.PushAsync(new ZENVIVELParcelPopUp(e.Item as ListItems));
                }
                else
                {
                    // Each case works from the tapped row; entries without a case do nothing on
                    // tap.
                    switch (menuEntry.Id)
                    {
                        case "TallyIn":
                            // The record comes from tallyInOutList, filled by the last fetch. If
                            // IsCheckList is set, the server checklist must be non-empty before
                            // anything opens; GetWMSCheckListItem has already alerted when it is
                            // empty or fails.
                            clsWhsHeader tallyInOut = tallyInOutList.Where(x => x.Id == (e.Item as ListItems).Id).First();

                            if (tallyInOut.IsCheckList == true)
                            {
                                List<clsKeyValue> checklistItem = await GetWMSCheckListItem(tallyInOut.Id);

                                if (checklistItem.Count > 0)
                                {
                                    await Navigation.PushAsync(new CheckList(checklistItem, tallyInOut.Id, (ListItems)e.Item));
                                }
                            }
                            else
                            {
                                await Navigation.PushAsync(new WMS_DetailsPage(ControllerUtil.loadTallyInDetailURL((e.Item as ListItems).Id), 
                                    (ListItems)e.Item, menuEntry.Action));
                            }
                            break;
                        case "TallyInPallet":
                            clsWhsHeader tallyInOutPallet = tallyInOutList.Where(x => x.Id == (e.Item as ListItems).Id).First();

                            if (tallyInOutPallet.IsCheckList == true)
                            {
                                List<clsKeyValue> checklistItem = await GetWMSCheckListItem(tallyInOutPallet.Id);

                                if (checklistItem.Count > 0)
                                {
                                    await Navigation.PushAsync(new CheckList(checklistItem, tallyInOutPallet.Id, (ListItems)e.Item));
                                }
                            }
                            else
                            {
                                await Navigation.PushAsync(new WMS_DetailsPage(ControllerUtil.loadTallyInPalletDetailURL((e.Item as ListItems).Id), 
                                    (ListItems)e.Item, menuEntry.Action));
                            }
                            break;
                        case "Packing":
                            await Navigation.PushAsync(new WMS_DetailsPage(ControllerUtil.loadPackingDetailURL((e.Item as ListItems).Id), 
                                (ListItems)e.Item, menuEntry.Action));
                            break;
                        case "Picking":
                            // The three picking entries share one detail URL builder and differ
                            // only in the mode string passed to it.
                            await Navigation.PushAsync(new WMS_DetailsPage(ControllerUtil.loadPickingDetailURL((e.Item as ListItems).Id, "Picking"), 
                                (ListItems)e.Item, menuEntry.Action));
                            break;
                        case "LoosePick":
                            await Navigation.PushAsync(new WMS_DetailsPage(ControllerUtil.loadPickingDetailURL((e.Item as ListItems).Id, "LoosePick"), 
                                (ListItems)e.Item, menuEntry.Action));
                            break;
                        case "FullPick":
                            await Navigation.PushAsync(new WMS_DetailsPage(ControllerUtil.loadPickingDetailURL((e.Item as ListItems).Id, "FullPick"), 
                                (ListItems)e.Item, menuEntry.Action));
                            break;
                        case "TallyOut":
                            clsWhsHeader tallyInOutOut = tallyInOutList.Where(x => x.Id == (e.Item as ListItems).Id).First();

                            if (tallyInOutOut.IsCheckList == true)
                            {
                                List<clsKeyValue> checklistItem = await GetWMSCheckListItem(tallyInOutOut.Id);

                                if (checklistItem.Count > 0)
                                {
                                    await Navigation.PushAsync(new CheckList(checklistItem, tallyInOutOut.Id, (ListItems)e.Item));
                                }
                            }
                            else
                            {
                                await Navigation.PushAsync(new WMS_DetailsPage(ControllerUtil.loadTallyOutDetailURL((e.Item as ListItems).Id),
                                (ListItems)e.Item, menuEntry.Action));
                            }                            
                            break;
                        //Trucking
                        case "JobList":
                            // Title and current job id go into Settings before either branch, for
                            // whichever page or call comes next.
                            Settings.Title = (e.Item as ListItems).Title;
                            Settings.SessionCurrentJobId = (e.Item as ListItems).Id;
                            // ActionId was stored as the enum's text in GetListData, so it is
                            // compared with the StartMovement name rather than with the enum
                            // value.
                            if ((e.Item as ListItems).ActionId == clsHaulageModel.HaulageActionEnum.StartMovement.ToString())
                            {
                                if (await DisplayAlert("", "Do you want to start movement?", "Yes", "No"))
                                {
                                    // The start request posts the raw server record for this job
                                    // taken from records, not the ListItems row; on success the
                                    // list is refetched.
                                    if (JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET,
                                        records.Where(x => x.Id == Settings.SessionCurrentJobId).First(), Settings.SessionBaseURI, ControllerUtil.postStartJob(), this)).IsGood == true)
                                    {
                                        GetListData();
                                    }
                                }
                            }
                            else
                            {
                                await Navigation.PushAsync(new NewJobDetails(wbPrefixList));
                            }
                            break;
                        //Pallet
                        case "PickingVerify":
                            await Navigation.PushAsync(new PalletMovement((e.Item as ListItems)));
                            break;
                        case "PendingStorage":
                            await PopupNavigation.Instance.PushAsync(new YardListPopUp((e.Item as ListItems)));
                            break;
                        case "LogBook":
                            string logId = (e.Item as ListItems).Id;
                            // Ids ending in /LogBook were made up in GetListData for entries the
                            // server sent without an Id, so those rows open nothing.
                            if (!logId.Contains("/LogBook"))
                            {
                                await Navigation.PushAsync(new LogEntry(logId, menuEntry.Name));
                            }
                            break;
                        case "Outbound":
                            await PopupNavigation.Instance.PushAsync(new YardListPopUp((e.Item as ListItems)));
                            break;
                        
                        case "CartonBox":
                            // Opens a nested copy of this page with the carton row as its menu
                            // entry and the carton's parcel list as its URL, so menuEntry.Id on
                            // that page is the carton row's Id, which the print and cancel buttons
                            // send.
                            await Navigation.PushAsync(new ListViewTemplateAndroid((e.Item as ListItems), ControllerUtil.getParcelList((e.Item as ListItems).Id)));
                            break;
                        case "CycleCount":
                            clsWhsHeader cycleCount = cycleCountList.Where(x => x.Id == (e.Item as ListItems).Id).First();

                            // A record with no FilterType opens CycleCountEntry with an empty
                            // second argument; otherwise CycleCountProduct receives the whole
                            // record.
                            if (string.IsNullOrEmpty(cycleCount.FilterType))
                            {
                                await Navigation.PushAsync(new CycleCountEntry((e.Item as ListItems), ""));
                            }
                            else
                            {
                                await Navigation.PushAsync(new CycleCountProduct((e.Item as ListItems), cycleCount));
                            }
                            break;
                        case "WorkOrder":
                            // Rows whose background is exactly the string #CCFFCC, as sent in
                            // BackColor, open nothing; every other row stores its Id as the
                            // current work order first.
                            if ((e.Item as ListItems).Background != "#CCFFCC")
                            {
                                Settings.WorkOrderID = (e.Item as ListItems).Id;

                                await Navigation.PushAsync(new WorkOrder3((e.Item as ListItems)));
                            }
                            break;
                        case "PO":
                            List<clsCaptionValue> items = new List<clsCaptionValue>();
                            // Keeps the Summary of the last record with a matching Id, or passes
                            // an empty list when none matches.
                            foreach (clsHaulageModel record in records)
                            {
                                if (record.Id == (e.Item as ListItems).Id)
                                {
                                    items = record.Summary;
                                }
                            }

                            await Navigation.PushAsync(new PurchaseOrder((e.Item as ListItems).Id, items));
                            break;
                        case "TallyInProduct":
                            // Takes the text before the first blank-line separator that
                            // GetListData puts between summary parts; for Product :  ABC followed
                            // by Qty :  5, this gives Product :  ABC, caption included.
                            var product = ((e.Item as ListItems).Summary.Split("\r\n\r\n")[0]);

                            clsWhsHeader tallyInOutProduct = tallyInOutList.Where(x => x.Id == (e.Item as ListItems).Id).First();

                            if (tallyInOutProduct.IsCheckList == true)
                            {
                                List<clsKeyValue> checklistItem = await GetWMSCheckListItem(tallyInOutProduct.Id);

                                if (checklistItem.Count > 0)
                                {
                                    await Navigation.PushAsync(new CheckList(checklistItem, tallyInOutProduct.Id, (ListItems)e.Item));
                                }
                            }
                            else
                            {
                                await Navigation.PushAsync(new TallyInByProduct((e.Item as ListItems).Id, product));
                            }
                            break;
                        case "Inspection":
                            await Navigation.PushAsync(new Inspection((e.Item as ListItems)));
                            break;
                        case "YardInbound":
                            await PopupNavigation.Instance.PushAsync(new YardListPopUp((e.Item as ListItems)));
                            break;
                        case "YardPutaway":
                            await PopupNavigation.Instance.PushAsync(new YardListPopUp((e.Item as ListItems)));
                            break;
                        case "YardOutbound":
                            await PopupNavigation.Instance.PushAsync(new YardListPopUp((e.Item as ListItems)));
                            break;
                        case "Sorting":
                            await Navigation.PushAsync(new WavePlan((e.Item as ListItems)));
                            break;
                        case "IncomingVehicle":
                            // Gate pass rows open the same page in gate-in or gate-out mode, with
                            // the full record from gatePassList.
                            clsGatePass gatePassIn = gatePassList.Where(x => x.Id == (e.Item as ListItems).Id).First();
                            await Navigation.PushAsync(new InOutVehicle("Gate In", gatePassIn));
                            break;
                        case "OutgoingVehicle":
                            clsGatePass gatePassOut = gatePassList.Where(x => x.Id == (e.Item as ListItems).Id).First();
                            await Navigation.PushAsync(new InOutVehicle("Gate Out", gatePassOut));
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void GetListData()
        {
            loading.IsVisible = true;
            try
            {
                // Cleared before each fetch so that, for lists other than CycleCount, the filters
                // fall back to cachedRows instead of stale rows.
                cycleCountRows.Clear();
                // Fetches whatever uri holds now: the constructor URL, or the log date URL once a
                // date has been picked. A null response changes nothing except hiding the
                // spinners.
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, uri, this);
                if (response != null)
                {
                    bool success = JsonConvert.DeserializeObject<clsResponse>(response).IsGood;
                    if (success)
                    {
                        // The cache is cleared only after the server reports success, so a failed
                        // fetch leaves the previous rows in place. The record and summary deletes
                        // take this entry's Id; the detail and delivery-place deletes take none.
                        App.Database.deleteRecords(menuEntry.Id);
                        App.Database.deleteRecordSummary(menuEntry.Id);
                        App.Database.deleteRecordDetails();
                        App.Database.deleteHLGDeliveryPlaceList();

                        // The same Result array is parsed once as generic records and, for some
                        // entries, again into the typed lists the tap handler reads.
                        records = JObject.Parse(response)["Result"].ToObject<List<clsHaulageModel>>();

                        if (menuEntry.Id == "IncomingVehicle" || menuEntry.Id == "OutgoingVehicle")
                        {
                            gatePassList = JObject.Parse(response)["Result"].ToObject<List<clsGatePass>>();
                        }

                        if (menuEntry.Id == "CycleCount")
                        {
                            cycleCountList = JObject.Parse(response)["Result"].ToObject<List<clsWhsHeader>>();
                        }

                        if (menuEntry.Id == "TallyIn" || menuEntry.Id == "TallyInProduct" || menuEntry.Id == "TallyInPallet" || menuEntry.Id == "TallyOut")
                        {
                            tallyInOutList = JObject.Parse(response)["Result"].ToObject<List<clsWhsHeader>>();
                        }

                        foreach (clsHaulageModel item in records)
                        {
                            // A fresh GUID per record per fetch; only PendingCollection rows and
                            // Id-less LogBook rows use it, so their Ids change on every refresh.
                            Guid guid = Guid.NewGuid();

                            ListItems menuItem = new ListItems
                            {
                                Id = menuEntry.Id == "PendingCollection" ? guid.ToString() : item.Id,
                                Background = (!string.IsNullOrEmpty(item.BackColor)) ? item.BackColor : "#ffffff",
                                Category = menuEntry.Id,
                                Name = menuEntry.Name,
                                Action = item.Action,
                                EventRecordId = item.EventRecordId,
                                Caption = item.Caption
                            };

                            if (menuEntry.Id == "LogBook" && string.IsNullOrEmpty(item.Id))
                            {
                                menuItem.Id = guid.ToString() + "/LogBook";
                            }

                            // Get Job List
                            if (menuEntry.Id == "JobList")
                            {
                                // Prepare for Start Movement or Open Job
                                menuItem.TruckId = item.TruckId;
                                menuItem.ReqSign = item.ReqSign;
                                menuItem.Latitude = item.Latitude;
                                menuItem.Longitude = item.Longitude;
                                menuItem.TelNo = item.TelNo;
                                menuItem.EventRecordId = item.EventRecordId;
                                menuItem.TrailerId = item.TrailerId;
                                menuItem.ContainerNo = item.ContainerNo;
                                menuItem.MaxGrossWeight = item.MaxGrossWeight;
                                menuItem.TareWeight = item.TareWeight;
                                menuItem.CollectSeal = item.CollectSeal;
                                menuItem.SealNo = item.SealNo;
                                menuItem.ActionId = item.ActionId.ToString();
                                menuItem.ActionMessage = item.ActionMessage;
                                menuItem.Title = item.Title;
                                menuItem.SealMode = item.SealMode;
                                menuItem.PromptRoundTrip = item.PromptRoundTrip;
                                menuItem.PromptCollectSeal = item.PromptCollectSeal;
                                menuItem.WeightMode = item.WeightMode;
                                menuItem.Files = JsonConvert.SerializeObject(item.Files);
                                menuItem.ClientPlace = item.ClientPlace;
                            }

                            // Builds the display text. Captioned parts become Caption :  Value
                            // (two spaces after the colon), value-only parts are just the value,
                            // and parts are separated by a blank line. Example: Block A1, a
                            // value-only Note, then Qty 3 give Block :  A1, Note and Qty :  3 as
                            // three blocks, with no separator after the last.
                            string summary = "";
                            string closingDate = "";
                            int addLineBreakSkip = 0;
                            foreach (clsCaptionValue caption in item.Summary)
                            {
                                // The counter advances for every part, skipped ones included, so
                                // only a captioned part in the very last position drops its
                                // trailing separator; a trailing value-only part keeps it.
                                addLineBreakSkip++;

                                if (!string.IsNullOrEmpty(caption.Caption))
                                {
                                    if (caption.Caption == "Count Sheet")
                                    {
                                        // Appends the count sheet number to the row name, so a
                                        // name N becomes N/7 for sheet 7; btnCCDone reads the 7
                                        // back by splitting on the slash.
                                        menuItem.Name += "/" + caption.Value;
                                    }
                                    else if (caption.Caption == "Closing Date")
                                    {
                                        // Dashes become slashes before the string is parsed with
                                        // the ms-MY culture below.
                                        closingDate = caption.Value.Replace('-', '/');
                                    }

                                    if (addLineBreakSkip == item.Summary.Count)
                                    {
                                        summary = summary + caption.Caption + " :  " + caption.Value;
                                    }
                                    else
                                    {
                                        summary = summary + caption.Caption + " :  " + caption.Value + "\r\n\r\n";
                                    }
                                }
                                else if (caption.Caption == "" && !string.IsNullOrEmpty(caption.Value))
                                {
                                    summary = summary + caption.Value + "\r\n\r\n";
                                }
                            }

                            menuItem.Summary = summary;
                            // Rows without a closing date get the time of the fetch, which the
                            // date filter counts as Closing Today on that day.
                            menuItem.ClosingDate = string.IsNullOrEmpty(closingDate) ? DateTime.Now : DateTime.Parse(closingDate, new CultureInfo("ms-MY"));

                            if (menuEntry.Id == "CycleCount")
                            {
                                menuItem.IsVisible = true;
                            }

                            // CycleCount rows stay in memory only; every other entry is written to
                            // the local database along with its summaries, details and delivery
                            // places.
                            if (menuEntry.Id == "CycleCount")
                            {
                                cycleCountRows.Add(menuItem);
                            }
                            else
                            {
                                // Each save is written before it returns, so LoadListData reads
                                // every row.
                                App.Database.SaveItemAsync(menuItem);

                                foreach (clsCaptionValue summaryItem in item.Summary)
                                {
                                    // Summaries are keyed by the row Id, which may be a GUID,
                                    // while details and delivery places below are keyed by the
                                    // server Id.
                                    SummaryItems summaryRecord = new SummaryItems
                                    {
                                        Id = menuItem.Id,
                                        Caption = summaryItem.Caption,
                                        Value = summaryItem.Value,
                                        Display = summaryItem.Display,
                                        Type = menuEntry.Id,
                                        BackColor = item.BackColor
                                    };
                                    App.Database.SaveSummarysAsync(summaryRecord);
                                }

                                foreach (clsCaptionValue detailItem in item.Details)
                                {
                                    DetailItems detailRecord = new DetailItems
                                    {
                                        Id = item.Id,
                                        Caption = detailItem.Caption,
                                        Value = detailItem.Value,
                                        Display = detailItem.Display
                                    };
                                    App.Database.SaveDetailsAsync(detailRecord);
                                }

                                foreach (clsKeyValue deliveryPlace in item.DeliveryPlaceList)
                                {
                                    HLGDeliveryPlaceList deliveryPlaceRecord = new HLGDeliveryPlaceList
                                    {
                                        Id = item.Id,
                                        Key = deliveryPlace.Key,
                                        Value = deliveryPlace.Value
                                    };
                                    App.Database.SaveHLGDeliveryPlaceListAsync(deliveryPlaceRecord);
                                }
                            }
                        }

                        // Non-CycleCount lists are shown by reading back what was just saved, not
                        // from the objects built above.
                        if (menuEntry.Id != "CycleCount")
                        {
                            LoadListData();
                        }
                        else
                        {
                            listView.ItemsSource = cycleCountRows;
                        }

                        if (Settings.App == "renratro.Mobile.TELDAVEXHaulage" || Settings.App == "renratro.Mobile.TELDAVEXHaulageTest")
                        {
                            // Haulage builds refresh the prefix list after every successful load;
                            // that call has no catch of its own, so its failures reach the alert
                            // below.
                            wbPrefixList = await GetWBprefixList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
            // Both spinners are turned off whatever happened above.
            listView.IsRefreshing = false;
            loading.IsVisible = false;
        }

        async void LoadListData()
        {
            try
            {
                // Records the current list's Id in Settings before binding.
                Settings.List = menuEntry.Id;
                // Replacing the collection rather than clearing it means filters built earlier
                // keep pointing at the old instance until they are reapplied, which is what the
                // search refresh below does.
                cachedRows = new ObservableCollection<ListItems>(App.Database.GetMainMenu(menuEntry.Id));
                listView.ItemsSource = cachedRows;
                // The cell template is rebuilt on every load and is given this page's Navigation.
                listView.ItemTemplate = new DataTemplate(() => { return new CustomListViewCell(Navigation); });
                noData.IsVisible = cachedRows.Count == 0;

                //Refresh the list - Filter Record.
                if (!string.IsNullOrEmpty(searchBar.Text))
                {
                    var oldText = searchBar.Text;
                    // Setting the same text again would not raise TextChanged, so it is blanked
                    // first; the two changes rerun OnFilterTextChanged against the new cachedRows.
                    searchBar.Text = "";
                    searchBar.Text = oldText;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void GetComboBoxData(string getBlockIdUri)
        {
            try
            {
                var response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, getBlockIdUri, this);
                bool success = JsonConvert.DeserializeObject<clsResponse>(response).IsGood;

                if (success)
                {
                    // Cleared first because this runs on every appearance and would otherwise
                    // duplicate ids.
                    blocksID.Clear();

                    List<clsYardBlock> blocks = JObject.Parse(response)["Result"].ToObject<List<clsYardBlock>>();

                    blocksID.Add("All");

                    foreach (clsYardBlock block in blocks)
                    {
                        blocksID.Add(block.Id);
                    }

                    blockComboBox.ComboBoxSource = blocksID;
                    // The date options are assigned here too, so the date box only gets its
                    // choices once a block fetch succeeds.
                    dateComboBox.ComboBoxSource = dateOption;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void Handle_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            try
            {
                SfComboBox comboBox = sender as SfComboBox;
                // Both boxes filter the full current row set, so choosing one discards the other
                // box's filter and any search-text filter.
                var data = cycleCountRows.Count == 0 ? cachedRows : cycleCountRows;

                switch (comboBox.StyleId)
                {
                    case "blockComboBox":
                        if (blockComboBox.Text == "All")
                        {
                            listView.ItemsSource = data;
                        }
                        else
                        {
                            // Matches the block id followed by a dash anywhere in the summary;
                            // block A matches a summary containing A-01-03.
                            listView.ItemsSource = data.Where(x => x.Summary.Contains(blockComboBox.Text + "-"));
                        }
                        break;
                    case "dateComboBox":
                        if (dateComboBox.Text == "All")
                        {
                            listView.ItemsSource = data;
                        }
                        else 
                        {
                            switch (dateComboBox.Text)
                            {
                                case "Closing Today":
                                    // Also takes in overdue rows: any closing time at least a day
                                    // before now, such as a date two days ago at midnight, counts
                                    // as closing today.
                                    listView.ItemsSource = data.Where(x => x.ClosingDate <= DateTime.Now.AddDays(-1) || x.ClosingDate.Value.Date == DateTime.Today);
                                    break;
                                case "Closing Tomorrow":
                                    // Compares calendar dates only, so the time of day plays no
                                    // part.
                                    listView.ItemsSource = data.Where(x => x.ClosingDate.Value.Date == DateTime.Today.AddDays(1));
                                    break;
                                case "Closing After Tomorrow":
                                    // Compares against midnight two days from today, so anything
                                    // from then onward matches.
                                    listView.ItemsSource = data.Where(x => x.ClosingDate >= DateTime.Today.AddDays(2));
                                    break;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void openBluetoothConnection()
        {
            try
            {
                // Opens a fixed Bluetooth address and wraps it as a Zebra printer in the static
                // fields; any failure gives one generic message.
                lvtBluetoothConnection = new BluetoothConnection("AC:3F:A4:C8:9C:6D");
                lvtBluetoothConnection.Open();

                lvtBluetoothPrinter = ZebraPrinterFactory.GetInstance(lvtBluetoothConnection);
            }
            catch (Exception)
            {
                await DisplayAlert("Error", "Can't connect to any bluetooth device.", "OK");
            }
        }

        async void Handle_Clicked(object sender, EventArgs e)
        {
            try
            {
                SfButton button = sender as SfButton;
                // Buttons are told apart by StyleId, so the StyleId values set on the buttons must
                // match these cases.
                switch (button.StyleId)
                {
                    case "btnPrint":
                        // Asks the server to print the label for menuEntry.Id, which is the carton
                        // Id on a nested parcel page; the reply is parsed and no message is shown
                        // either way.
                        JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI,
                        ControllerUtil.printCartonLabelURL(menuEntry.Id), this));
                        break;
                    case "btnCancel":
                        // Cancels the carton for menuEntry.Id and confirms in the current
                        // language; a reply that is not good shows nothing.
                        if (JsonConvert.DeserializeObject<clsResponse>
                        (await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI,
                        ControllerUtil.cancelCartonURL(menuEntry.Id), this)).IsGood == true)
                        {
                            if(Settings.Language == "Chinese")
                            {
                                await DisplayAlert("成功", "纸箱已被取消.", "确定");
                            }
                            else
                            {
                                await DisplayAlert("Success", "Carton cancelled.", "OK");
                            }
                        }
                        break;
                    case "btnCreateCartonBox":
                        // This call passes null instead of the page as the last argument, unlike
                        // the other calls here.
                        string addNewCartonBoxResult = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null,
                                                       Settings.SessionBaseURI, ControllerUtil.getNewCartonBoxURL(), null);
                        if (JsonConvert.DeserializeObject<clsResponse>(addNewCartonBoxResult).IsGood == true)
                        {
                            string cartonBoxCode = JObject.Parse(addNewCartonBoxResult)["Result"].ToString();

                            // Every CartonBox instance of this page that is still subscribed, this
                            // one included, refetches its list.
                            MessagingCenter.Send(Xamarin.Forms.Application.Current as App, "RefreshCartonList");

                            if(Settings.Language == "Chinese")
                            {
                                await DisplayAlert("", "新纸箱编号已创建，是否现在打印？", "是", "否");
                            }
                            else
                            {
                                await DisplayAlert("", "Added new carton box. Print carton label now?", "Yes", "No");
                            }
                        }
                        break;
                    case "btnCCDone":
                        // The Done button sits in a list cell, so its BindingContext is the row it
                        // belongs to.
                        ListItems row = (ListItems)button.BindingContext;

                        if (await DisplayAlert("", "Confirm done Cycle Count ?", "Yes", "No"))
                        {
                            // The count sheet number is the part of the row name after the first
                            // slash, added in GetListData; a name ending in /7 sends 7 as an
                            // Int16.
                            if (JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, null,
                               Settings.SessionBaseURI, ControllerUtil.postDoneCycleCountProduct(row.Id, Convert.ToInt16(row.Name.Split("/")[1])), this)).IsGood == true)
                            {
                                await DisplayAlert("Success", "Cycle Count done.", "OK");
                                GetListData();
                            }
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
        /// Has no try/catch, so a failed call or parse throws to the caller; a reply that is not
        /// good returns an empty list.
        /// </summary>
        public async Task<List<string>> GetWBprefixList()
        {
            string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI,
                                    ControllerUtil.getWBPrefixURL(), null);
            bool success = JsonConvert.DeserializeObject<clsResponse>(response).IsGood;

            if (success)
            {
                return JObject.Parse(response)["Result"].ToObject<List<string>>();
            }
            else
            {
                return new List<string>();
            }
        }

        async Task<bool> CallAttendanceWebService(string qrString)
        {
            try
            {
                // An ATT-prefixed code has its first four characters, ATT and the bar, removed, so
                // ATT|abc becomes abc; other codes are posted unchanged.
                if (qrString.Split('|')[0] == "ATT")
                {
                    qrString = qrString.Remove(0, 4);
                }

                if (JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, qrString, Settings.SessionBaseURI,
                    ControllerUtil.postCheckInURL(), this)).IsGood == true)
                {
                    // On success the scanner page is popped here; the scan handler ignores the
                    // returned flag.
                    await Navigation.PopAsync();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
                return false;
            }
        }

        async Task<bool> GetFuelCardAcknowledgement()
        {
            try
            {
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getNewFuelCostURL(), this);

                // True only when the server wants the driver to acknowledge a card. Every failure,
                // including an exception, returns false, and the caller then opens RefuelEntry
                // without asking.
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood == true)
                {
                    var model = JObject.Parse(response)["Result"].ToObject<clsFuelCostNew>();

                    //check ShowAck if true then show alert confirm & call acknowledge fuel card web service
                    //if false then take as usual
                    if (model.ShowAck == true)
                    {
                        // Stored for the confirm prompt and for AcknowledgeFuelCard, which posts
                        // it.
                        publicFuelCardNo = model.FuelCardNo;

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");                
                return false;
            }
        }

        async Task<bool> AcknowledgeFuelCard()
        {
            try
            {
                // Posts the card number stored by GetFuelCardAcknowledgement, so it is only
                // meaningful after that method has returned true.
                if(JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, publicFuelCardNo, Settings.SessionBaseURI, ControllerUtil.postAcknowledgeFuelCardURL(), this)).IsGood == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
                return false;
            }
        }

        async Task<List<clsKeyValue>> GetWMSCheckListItem(string id)
        {
            // Starts empty so that every failure path returns an empty list, which the tap handler
            // treats as nothing to open.
            List<clsKeyValue> checkListItem = new List<clsKeyValue>();

            try
            {
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getWMSCheckList(id), this);

                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood == true)
                {
                    checkListItem = JObject.Parse(response)["Result"].ToObject<List<clsKeyValue>>();

                    // An empty checklist is alerted here, so callers only need to check Count.
                    if(checkListItem.Count == 0)
                    {
                        await DisplayAlert("Error", "No checklist found.", "OK");
                    }
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }

            return checkListItem;
        }
        #endregion
    }
}
