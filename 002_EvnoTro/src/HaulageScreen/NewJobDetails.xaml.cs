/*
 * Loads the cached job and its details from the local database and shows its summary, details,
 * attached files and next-action button. The seal, weight and signature controls are shown
 * according to the job's flags. Confirming the action checks the seal, signature and GPS and asks
 * the user. For a QR job it posts the process update to MiteRen first, then posts the job update.
 * After a good result it uploads signature images to the returned id, flags the list for refresh
 * and pops the page. Jobs marked PromptRoundTrip then get the round-trip popup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Linq;
using EvnoTro.CommonScreen;
using EvnoTro.CustomerTracking;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using MiteRen.Models;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using SignaturePad.Forms;
using Xamarin.Forms;

namespace EvnoTro.HaulageScreen
{
    /// <summary>
    /// The job the list cached (Settings.SessionCurrentJobId): its summary, details and files, and
    /// its next action (ActionId/ActionMessage) with the seal, WB ticket, signature and round-trip
    /// prompts its flags ask for.
    /// </summary>
    public partial class NewJobDetails : ContentPage
    {
        /// <summary>
        /// Passed unchanged to WBTicketPopup as the ticket prefix choices.
        /// </summary>
        readonly List<string> wbPrefixList;
        readonly ListItems job;
        /// <summary>
        /// Read once from Settings here, so a later change to Settings.IsFromQR does not alter how
        /// this page posts.
        /// </summary>
        readonly bool isFromQR;

        public NewJobDetails(List<string> wbPrefixList)
        {
            InitializeComponent();
            this.wbPrefixList = wbPrefixList;
            isFromQR = Settings.IsFromQR;
            Title = Settings.Title;
            job = App.Database.GetJobRecordAsync(Settings.SessionCurrentJobId);

            summaryLabel.Text = job.Summary;
            foreach (DetailItems detail in App.Database.GetDetailsAsync(job.Id).Where(x => x.Display))
                detailStack.Children.Add(new Label { Text = detail.Caption + " :  " + detail.Value, TextColor = Color.Black });
            // A null Files value becomes "", which Json.NET turns into null, so the ?? falls back
            // to an empty list and the file list is hidden.
            List<clsFileObject> files = JsonConvert.DeserializeObject<List<clsFileObject>>(job.Files ?? "") ?? new List<clsFileObject>();
            fileList.ItemsSource = files;
            fileList.IsVisible = files.Count > 0;

            btnAllowance.IsVisible = Settings.AccessAllowance;
            actionLabel.Text = job.ActionMessage;
            // Falls back to the raw ActionId text when there is no action message.
            btnAction.Text = string.IsNullOrEmpty(job.ActionMessage) ? job.ActionId : job.ActionMessage;
            sealEntry.Text = job.SealNo;
            // The entry is hidden only when SealMode is "H" and neither seal flag is set; any
            // other mode shows it.
            sealEntry.IsVisible = job.CollectSeal || job.PromptCollectSeal || job.SealMode != "H";
            weightStack.IsVisible = job.WeightMode != "H";
            weightLabel.Text = "Max Gross Weight : " + job.MaxGrossWeight + "   Tare Weight : " + job.TareWeight;
            signature.IsVisible = job.ReqSign;

            // A container refresh for this job sets RefreshListView to "Yes", the same flag a
            // successful action sets.
            MessagingCenter.Subscribe<App, string>(this, "RefreshContainers", (sender, id) =>
            {
                if (id == job.Id)
                    Settings.RefreshListView = "Yes";
            });
            MessagingCenter.Subscribe<App, string>(this, "RefreshCategory", (sender, fromPage) =>
            {
                // Only remark updates started from this page, which passes nameof(NewJobDetails)
                // at Remark_Clicked, get the toast.
                if (fromPage == nameof(NewJobDetails))
                    Acr.UserDialogs.UserDialogs.Instance.Toast(new Acr.UserDialogs.ToastConfig("Remark updated."));
            });
        }

        async void File_Tapped(object sender, ItemTappedEventArgs e)
        {
            clsFileObject file = (clsFileObject)e.Item;
            await Navigation.PushAsync(new AttachmentViewer(file.FileName, file.RecordId));
        }

        async void Barcode_Clicked(object sender, EventArgs e)
        {
            // When no detail is captioned "Booking No", the popup gets an empty booking number.
            DetailItems booking = App.Database.GetDetailsAsync(job.Id).FirstOrDefault(x => x.Caption == "Booking No");
            await PopupNavigation.Instance.PushAsync(new BarCodePopUp(job.Id, booking == null ? "" : booking.Value));
        }

        async void Remark_Clicked(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PushAsync(new NewCategoryRemarkPopup(Settings.EnterpriseName, job.Id, nameof(NewJobDetails)));
        }

        async void Allowance_Clicked(object sender, EventArgs e)
        {
            // Passes the inverse of PromptRoundTrip as the first argument, where Action_Clicked
            // passes false.
            await PopupNavigation.Instance.PushAsync(new Allowance_RoundTrip_Popup(!job.PromptRoundTrip, DateTime.Now.ToString("yyyy-MM-dd"), job.Id, Navigation));
        }

        /// <summary>
        /// The WB ticket popup sends the ticket as "PopUpData"; only this request takes it.
        /// </summary>
        async void WBTicket_Clicked(object sender, EventArgs e)
        {
            // Subscribes only while the popup is open and unsubscribes on the first ticket
            // received, so later "PopUpData" messages do not reach this page.
            MessagingCenter.Subscribe<string>(this, "PopUpData", (ticket) =>
            {
                wbTicketEntry.Text = ticket;
                MessagingCenter.Unsubscribe<string>(this, "PopUpData");
            });
            await PopupNavigation.Instance.PushAsync(new WBTicketPopup(wbPrefixList));
        }

        /// <summary>
        /// Posts the job with its next action. A job opened from a MiteRen QR first posts the
        /// validated process update to MiteRen; a job that prompts for a round trip then offers it.
        /// </summary>
        async void Action_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The seal is required only when CollectSeal is set, even when the entry is shown
                // for PromptCollectSeal or the seal mode.
                if (job.CollectSeal && string.IsNullOrEmpty(sealEntry.Text))
                {
                    await DisplayAlert("Error", "Please key in the seal no.", "OK");
                    return;
                }

                Stream signatureImage = null;
                // The assignment inside the condition keeps the signature stream for the upload
                // after the job post; a null stream from the pad stops the action.
                if (job.ReqSign && (signatureImage = await signature.GetImageStreamAsync(SignatureImageFormat.Png, Color.Black, Color.White, true, true)) == null)
                {
                    await DisplayAlert("Error", "Please sign for the job.", "OK");
                    return;
                }

                if (Settings.SessionUserItem.GetGPS && !await DependencyService.Get<CommonFunctionInterface>().ValidateGPSAtConfirm(this))
                    return;

                if (!await DisplayAlert("", "Confirm " + btnAction.Text + " ?", "Yes", "No"))
                    return;

                if (isFromQR)
                {
                    // The position comes as "lat,lng", and "0" for both parts means there is no
                    // fix, so Lat and Lng are left unset; for example "3.1,101.6" is parsed with
                    // the invariant culture.
                    string[] position = ControllerUtil.getPositionAsync(false).Split(',');
                    UpdateProcessModel process = new UpdateProcessModel { ProcessId = Settings.QRProcessId, DriverId = Settings.QRDriverId, ViaQRScan = true };
                    if (position[0] != "0" || position[1] != "0")
                    {
                        process.Lat = double.Parse(position[0], CultureInfo.InvariantCulture);
                        process.Lng = double.Parse(position[1], CultureInfo.InvariantCulture);
                    }
                    process.Validate();
                    // With validateAllProperties true, any failed attribute throws a
                    // ValidationException, which the catch below shows as an alert.
                    Validator.ValidateObject(process, new ValidationContext(process), true);

                    // If MiteRen rejects the update, the job itself is not posted.
                    if (!JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, process, Settings.MiteRenBaseURL + "/", ControllerUtil.publicUpdateProcessURL(), this)).IsGood)
                        return;
                }

                // ActionId is parsed by name into the enum, and an unknown name throws into the
                // catch. The seal is uppercased from the entry only when the entry is shown;
                // otherwise the job's stored seal is kept.
                clsHaulageModel model = new clsHaulageModel
                {
                    Id = job.Id, Title = job.Title, TruckId = job.TruckId, TrailerId = job.TrailerId, ContainerNo = job.ContainerNo, EventRecordId = job.EventRecordId,
                    ReqSign = job.ReqSign, CollectSeal = job.CollectSeal, PromptCollectSeal = job.PromptCollectSeal, PromptRoundTrip = job.PromptRoundTrip,
                    SealMode = job.SealMode, WeightMode = job.WeightMode, MaxGrossWeight = job.MaxGrossWeight, TareWeight = job.TareWeight, ClientPlace = job.ClientPlace,
                    ActionId = (clsHaulageModel.HaulageActionEnum)Enum.Parse(typeof(clsHaulageModel.HaulageActionEnum), job.ActionId), ActionMessage = job.ActionMessage,
                    SealNo = sealEntry.IsVisible ? (sealEntry.Text ?? "").ToUpper() : job.SealNo, WBTicketNo = wbTicketEntry.Text ?? ""
                };
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, model, Settings.SessionBaseURI, ControllerUtil.postUpdateJobURL(), this);
                clsResponse result = JsonConvert.DeserializeObject<clsResponse>(response);
                // On a failed post the signature is not stored and the page stays open.
                if (!result.IsGood)
                    return;

                // The signature is stored locally first, then each signature image the database
                // returns for the job is posted to the record id from the job response. Only
                // successful uploads are marked Uploaded and saved back.
                if (signatureImage != null)
                {
                    await DependencyService.Get<CommonFunctionInterface>().StoreSignature(job.Id, signatureImage, this);
                    foreach (AppImage image in App.Database.GetRecordImagesAsync(job.Id, false).Where(x => x.type == "signature"))
                    {
                        clsFileObject photo = new clsFileObject { FileName = image.photoFileName, Content = image.imageData };
                        if (JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, photo, Settings.SessionBaseURI, ControllerUtil.UploadImageURL(Convert.ToString(result.Result)), this)).IsGood)
                        {
                            image.Uploaded = true;
                            App.Database.SaveRecordImageAsync(image);
                        }
                    }
                }

                Settings.RefreshListView = "Yes";
                // The main page's navigation is taken before popping, so the round-trip popup gets
                // a navigation that still works after this page is gone.
                INavigation navigation = Application.Current.MainPage.Navigation;
                await navigation.PopAsync();
                if (job.PromptRoundTrip)
                    await PopupNavigation.Instance.PushAsync(new Allowance_RoundTrip_Popup(false, DateTime.Now.ToString("yyyy-MM-dd"), job.Id, navigation));
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
