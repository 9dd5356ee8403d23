/*
 * Records a pallet against a record: the pallet ID is typed or scanned with the camera, then
 * looked up on a web service, and the pallet's quantity and unit are posted back. A lookup runs
 * when the ID entry is completed, or before saving. It fills the quantity, unit and summary panel
 * and stores the returned cargo ID. The fields cargoId, incompletedFlag and lookedUpId carry that
 * lookup's outcome to the save handler, which only posts after a lookup that returned a cargo ID.
 */
using EvnoTro.Models;
using EvnoTro.Models.Warehouse;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System;
using System.Threading.Tasks;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;

namespace EvnoTro.WMS_Screen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TallyInByPallet : ContentPage
    {
        /// <summary>
        /// Record that every lookup and saved pallet is linked to; it is set once by the
        /// constructor.
        /// </summary>
        string recordId;
        string cargoId;
        /// <summary>
        /// 1 when the latest lookup produced a non-empty cargo ID, 0 otherwise; the save handler
        /// only posts when it is 1.
        /// </summary>
        int incompletedFlag;
        /// <summary>
        /// Pallet ID that the shown details belong to, or null when they belong to none; compared
        /// with the entry text to decide whether a new lookup is needed.
        /// </summary>
        string lookedUpId;
        public TallyInByPallet(string recordId)
        {
            InitializeComponent();
            this.recordId = recordId;
            Title = "Tally In By Pallet";
        }
        async void Handle_Tapped(object sender, System.EventArgs e)
        {
            // Permission is requested only when not yet granted, and the status is read again
            // afterwards so a refusal can be told apart from a grant.
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
            if (status != PermissionStatus.Granted)
            {
                await CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.Camera });
                var results = CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                if (results.Result != PermissionStatus.Granted)
                {
                    // On iOS the user is told to grant it manually and the settings page is
                    // opened; on other platforms a refusal ends here with no message.
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        await DisplayAlert("", "Please grant the permission manually in setting page.", "OK");
                        DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                    }
                }
                else
                {
                    ScanBarCode();
                }
            }
            else
            {
                ScanBarCode();
            }
        }

        async void ScanBarCode()
        {
            try
            {
                var scanPage = new ZXingScannerPage();
                await Navigation.PushAsync(scanPage);
                // The handler is attached after the scanner page is pushed. The first scan result
                // stops analysis, so the scanner page is popped once.
                scanPage.OnScanResult += (result) =>
                {
                    scanPage.IsAnalyzing = false;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PopAsync();
                        TallyByPalletEntry.Text = result.Text;
                    });
                };
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void Handle_Clicked(object sender, System.EventArgs e)
        {
            clsPalletTrx palletTrx = new clsPalletTrx();
            if (!string.IsNullOrEmpty(TallyByPalletEntry.Text))
            {
                // The record below is built from a lookup of this pallet ID: one is awaited unless the
                // details shown (and perhaps changed since) are still this pallet's.
                if (lookedUpId != TallyByPalletEntry.Text || cargoId == "")
                    await TallyInPalletCallWebService(recordId);
                // Saving goes ahead only when this lookup has returned a cargo ID.
                if (incompletedFlag == 1)
                {
                palletTrx.LinkId = recordId;
                palletTrx.Id = TallyByPalletEntry.Text;
                // An empty or non-numeric quantity is refused, not saved.
                if (!int.TryParse(TallyByPalletQtyEntry.Text, out int quantity))
                {
                    await DisplayAlert("Error", "Quantity must be a whole number.", "OK");
                    return;
                }
                palletTrx.Quantity = quantity;
                palletTrx.Uom = TallyByPalletQtyUOM.Text;
                palletTrx.CargoId = cargoId;

                    // A null or not-good response leaves the form filled, so the user can change
                    // it and save again.
                    string status = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, palletTrx, Settings.SessionBaseURI, ControllerUtil.postTallyInPalletDetailRecordURL(), this);
                    if (status != null && JsonConvert.DeserializeObject<clsResponse>(status).IsGood)
                    {
                        await DisplayAlert("Success", "Pallet has been saved successfully.", "OK");
                        // Example: after saving pallet P1, the panel and entries are cleared and
                        // lookedUpId becomes null, so saving P1 again looks it up anew instead of
                        // reusing the old cargo ID.
                        desc.Children.Clear();
                        TallyByPalletEntry.Text = "";
                        TallyByPalletQtyEntry.Text = "";
                        TallyByPalletQtyUOM.Text = "";
                        lookedUpId = null;
                        TallyByPalletEntry.Focus();
                    }

                }

            }
            else
            {
                // With cargoId empty, the next save with a filled ID always looks it up, since the
                // check above requires a non-empty cargo ID to skip the lookup.
                cargoId = "";
                DependencyService.Get<IAudio>().PlayAudioFile("error.mp3");
                await DisplayAlert("Error", "Pallet ID cannot be empty.", "OK");
            }
        }
        async void Handle_Completed(object sender, System.EventArgs e)
        {
            // Pressing return on the ID entry always forces a new lookup; the call is not awaited,
            // so the handler returns while the request runs.
            cargoId = "";
            TallyInPalletCallWebService(recordId);
        }
        async Task TallyInPalletCallWebService(string recordId)
        {
            // With an empty entry nothing changes, so cargoId, incompletedFlag and lookedUpId keep
            // the previous lookup's values.
            if (!string.IsNullOrEmpty(TallyByPalletEntry.Text))
            {
                // Cleared before the request so that a failed or not-good response leaves no cargo
                // ID from an earlier pallet.
                cargoId = "";
                string status = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.loadTallyInPalletDetailRecordURL(recordId, TallyByPalletEntry.Text), this);
                if (status != null && JsonConvert.DeserializeObject<clsResponse>(status).IsGood)
                {
                    // The response's Result object is read as a pallet transaction; its quantity
                    // and unit prefill the entries, where the user may change them before saving.
                    clsPalletTrx result = JObject.Parse(status)["Result"].ToObject<clsPalletTrx>();
                    TallyByPalletQtyEntry.Text = result.Quantity.ToString();
                    TallyByPalletQtyUOM.Text = result.Uom;
                    cargoId = result.CargoId;

                    // The summary panel is rebuilt from scratch, with a blank label above and
                    // below the items.
                    desc.Children.Clear();
                    Label blanks = new Label(); //blanks added to cover label space
                    desc.Children.Add(blanks);

                    foreach (var cv in result.Summary)
                    {
                        Label sumLabel = new Label();
                        sumLabel.FontSize = 13;
                        // Example: an item with caption "" and value "A1" shows as bold "    A1",
                        // while caption "Bay" and value "3" shows as "    Bay: 3".
                        if (cv.Caption.Equals("")) {
                            sumLabel.Text = "    " + cv.Value;
                            sumLabel.FontAttributes = FontAttributes.Bold;
                        }
                        else
                        {
                            sumLabel.Text = "    " + cv.Caption + ": " + cv.Value;
                        }
                        desc.Children.Add(sumLabel);
                    }

                    Label blanks2 = new Label(); //blanks added to cover label space
                    desc.Children.Add(blanks2);
                }
                // A non-empty cargo ID from this lookup turns on saving; a failed lookup turns it off.
                incompletedFlag = cargoId != "" ? 1 : 0;
                lookedUpId = cargoId != "" ? TallyByPalletEntry.Text : null;
            }
        }
    }
}
