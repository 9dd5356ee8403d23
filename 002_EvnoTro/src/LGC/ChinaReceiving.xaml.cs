/*
 * Posts each tracking number, typed into codeEntry or read by the camera scanner, as a
 * clsParcelModel to the receiving path for the menu item's id, and lists it with the summary the
 * server sends back. Both entry routes end in PostParcel. PostParcel checks the code and calls the
 * shared web service helper; only on a good response does it add the row, update the count and
 * clear the entry. A subclass changes only the path, through PostUri; the title view, list and
 * posting stay the same.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;

namespace EvnoTro.LGC
{
    /// <summary>
    /// Shipment or parcel receiving (the menu id tells which): each tracking number scanned or typed
    /// is posted as a parcel and listed with what the server returns for it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChinaReceiving : ContentPage
    {
        readonly ListItems menuItem;
        /// <summary>
        /// Bound as the list's items source, so inserting at index 0 shows the newest parcel first;
        /// the rows live only as long as the page.
        /// </summary>
        readonly ObservableCollection<string> scanned = new ObservableCollection<string>();

        public ChinaReceiving(ListItems item)
        {
            InitializeComponent();
            menuItem = item;
            StackLayout sl = new StackLayout();
            sl.Children.Add(new Label { Text = item.Name, TextColor = Color.White, FontSize = 15 });
            sl.Children.Add(new Label { Text = Settings.SubTitle, TextColor = Color.White, FontSize = 10 });
            NavigationPage.SetTitleView(this, sl);
            scannedList.ItemsSource = scanned;
        }

        /// <summary>
        /// Virtual so a subclass can post to another path; here the menu item's id becomes the
        /// menuId query parameter.
        /// </summary>
        protected virtual string PostUri() => ControllerUtil.postChinaReceivingURL(menuItem.Id);

        void Handle_Completed(object sender, EventArgs e)
        {
            PostParcel(codeEntry.Text);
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
                    // Stops the scanner from raising more results for the same code while the page
                    // is being popped.
                    scanPage.IsAnalyzing = false;
                    // The result event may arrive off the UI thread, while navigation and entry
                    // updates must run on the main thread.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PopAsync();
                        codeEntry.Text = result.Text;
                        PostParcel(result.Text);
                    });
                };
                await Navigation.PushAsync(scanPage);
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void PostParcel(string code)
        {
            try
            {
                if (string.IsNullOrEmpty(code))
                {
                    await DisplayAlert("Error", "Please fill in all the field.", "OK");
                    return;
                }
                clsParcelModel parcel = new clsParcelModel { TrackingNo = code };
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, parcel, Settings.SessionBaseURI, PostUri(), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    JToken result = JObject.Parse(response)["Result"];
                    // If Result is missing or not a JSON object, the locally built parcel is kept,
                    // so the row is built from its Summary instead.
                    if (result != null && result.Type == JTokenType.Object)
                        parcel = result.ToObject<clsParcelModel>();
                    // For code T1 with the pairs Status/In and an empty caption with Box 2, the
                    // row reads T1, then Status: In, then Box 2, each on its own line.
                    scanned.Insert(0, code + string.Concat(parcel.Summary.Select(s => "\r\n" + (string.IsNullOrEmpty(s.Caption) ? s.Value : s.Caption + ": " + s.Value))));
                    countLabel.Text = "Scanned: " + scanned.Count;
                    codeEntry.Text = "";
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
