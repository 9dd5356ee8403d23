/*
 * Records a yard inspection for one job: the page lists the job's detail captions and values, lets
 * the user take or attach photos, and posts the temperature, lead hour and remark to a web
 * service. Photos are stored locally under a GUID made fresh for each page instance, and
 * DisplayImage reloads them into a thumbnail grid whenever the page appears. A successful save
 * returns a LinkId, which becomes imageEventID. UploadImage then sends each pending photo to a URL
 * built from that id and marks each accepted one as uploaded. If no usable LinkId comes back, the
 * photo icons are disabled instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using EvnoTro.Models;
using Newtonsoft.Json;
using PCLStorage;
using Plugin.Permissions.Abstractions;
using Syncfusion.XForms.TextInputLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvnoTro.Yard
{
    public partial class Inspection : ContentPage
    {
        /// <summary>
        /// One third of the screen width, used as each thumbnail's height request.
        /// </summary>
        private double imageWidth;
        private byte[] scaledImageByte;
        /// <summary>
        /// recordID keys this page's locally stored photos; jobID is the tapped record's Id, sent
        /// as the inspection's ContainerId.
        /// </summary>
        private string recordID, jobID;
        private List<AppImage> images = new List<AppImage>();
        private ListItems jobItem;
        private List<DetailItems> jobDetails;
        /// <summary>
        /// Filled by UploadImage with the photos it is about to send.
        /// </summary>
        List<AppImage> recordImages = new List<AppImage>();
        /// <summary>
        /// Stays empty until a save succeeds; it is then the server's LinkId and goes into every
        /// upload URL.
        /// </summary>
        string imageEventID = "";

        public Inspection(ListItems tappedRecord)
        {
            try
            {
                InitializeComponent();

                jobID = tappedRecord.Id;

                // The database calls end in Async, but their results are assigned directly and not
                // awaited.
                jobItem = App.Database.GetJobRecordAsync(tappedRecord.Id);

                jobDetails = App.Database.GetDetailsAsync(tappedRecord.Id);

                Title = tappedRecord.Caption;

                imageWidth = App.DisplayScreenWidth / 3;

                // A new GUID is made for every construction, so photos taken on an earlier visit
                // to the same job are neither shown nor uploaded here.
                recordID = Guid.NewGuid().ToString();

                if (jobDetails.Count > 0)
                {
                    foreach (var detail in jobDetails)
                    {
                        Label jobDetail = new Label();
                        jobDetail.Text = detail.Caption + ": " + detail.Value;
                        inspectionDesc.Children.Add(jobDetail);
                    }
                }
                else
                {
                    // With no detail rows the description block would be empty, so it is hidden.
                    inspectionDesc.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                // A constructor cannot await, so the alert task is started and left running.
                DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Reloads thumbnails each time the page comes back into view, for example after
            // closing ImageViewer.
            DisplayImage();
        }

        async void lblTemperatureTapped(object sender, EventArgs e)
        {
            try
            {
                // The label text is also the saved scale: SaveInspection takes its character at
                // index 1, so "°F" is sent as "F".
                if (lblTemperature.Text == "°C")
                {
                    lblTemperature.Text = "°F";
                }
                else
                {
                    lblTemperature.Text = "°C";
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");
            }
        }
        async void IconTapped(object sender, EventArgs e)
        {
            bool result = false;
            try
            {
                // The tapped Image's StyleId picks the action; an unmatched id does nothing.
                switch ((sender as Image).StyleId)
                {
                    case "camera_icon":
                        // Camera and storage must both be granted. On iOS the first denial only
                        // sets the flags, and any later denial sends the user to the settings
                        // page.
                        if (await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Camera, Permission.Storage))
                        {
                            await DependencyService.Get<CommonFunctionInterface>().StoreImages(recordID, this, "NormalImage");
                            DisplayImage();
                        }
                        else if (Device.RuntimePlatform == Device.iOS)
                        {
                            if (Ultis.Settings.iOSCameraPermissionDeniedBefore || Ultis.Settings.iOSStoragePermissionDeniedBefore)
                            {
                                await DisplayAlert("", "Please grant the permission manually in setting page.", "OK");
                                DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                            }
                            else
                            {
                                Ultis.Settings.iOSCameraPermissionDeniedBefore = true;
                                Ultis.Settings.iOSStoragePermissionDeniedBefore = true;
                            }
                        }
                        break;
                    case "attachment_icon":
                        result = false;
                        // Android needs storage access and other platforms need photo library
                        // access; Permission.Unknown fills the unused second slot.
                        if (Device.RuntimePlatform == Device.Android)
                        {
                            result = await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Storage, Permission.Unknown);
                        }
                        else
                        {
                            result = await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Photos, Permission.Unknown);
                        }
                        if (result)
                        {
                            await DependencyService.Get<CommonFunctionInterface>().AttachPhoto(recordID, this, "NormalImage");
                            // The handler unsubscribes itself on the first "showPhoto" message. It
                            // redraws only on iOS when the message is "RefuelEntry".
                            MessagingCenter.Subscribe<string>(this, "showPhoto", (sender1) =>
                            {
                                if (sender1 == "RefuelEntry" && Device.RuntimePlatform == Device.iOS)
                                {
                                    DisplayImage();
                                }
                                MessagingCenter.Unsubscribe<string>(this, "showPhoto");
                            });
                        }
                        else if (Device.RuntimePlatform == Device.iOS)
                        {
                            if (Ultis.Settings.iOSStoragePermissionDeniedBefore)
                            {
                                await DisplayAlert("", "Please grant the permission manually in setting page.", "OK");
                                DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                            }
                            else
                            {
                                Ultis.Settings.iOSStoragePermissionDeniedBefore = true;
                            }
                        }
                        break;
                    case "confirm_icon":
                        // Temperature and lead hour are required; the remark may be empty. The
                        // error text follows the language setting.
                        if (!String.IsNullOrEmpty(temperatureEntry.Text) && !String.IsNullOrEmpty(leadHourEntry.Text))
                        {
                            await SaveInspection();
                        }
                        else
                        {
                            var msg = Ultis.Settings.Language.Equals("English") ? "Please fill in all the field." : "Sila isi semua data yang diperlukan.";
                            await DisplayAlert("Error", msg, "OK");
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");
            }
        }

        async System.Threading.Tasks.Task SaveInspection()
        {
            // Non-numeric temperature or lead hour text makes Convert throw. IconTapped's catch
            // then shows the exception type and message, and nothing is sent.
            var inspectionItem = new clsInspection()
            {
                DocumentTime = DateTime.Now,
                Temperature = Convert.ToDouble(temperatureEntry.Text),
                LeadHour = Convert.ToInt32(leadHourEntry.Text),
                Remark = remarkTextEditor.Text,
                ContainerId = jobID,
                TempScale = lblTemperature.Text.Substring(1, 1)
            };

            // Posts the inspection and parses the reply. If IsGood is false, nothing further
            // happens and no message is shown.
            clsResponse obj = JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(Utils.ControllerUtil.SERVICE_SET, inspectionItem, Ultis.Settings.SessionBaseURI, Utils.ControllerUtil.postSaveInspection(), this));

            if (obj.IsGood)
            {
                imageEventID = obj.Result["LinkId"];
                await DisplayAlert("Success", "New inspection recorded.", "OK");

                // An empty or "0" LinkId leaves no event to attach photos to, so both photo icons
                // lose their tap handlers and grey images replace them.
                if (string.IsNullOrEmpty(imageEventID) || imageEventID.Equals("0"))
                {
                    camera_icon.Source = "cameraDisable.png";
                    camera_icon.GestureRecognizers.Clear();

                    attachment_icon.Source = "attachmentDisable.png";
                    attachment_icon.GestureRecognizers.Clear();

                    await DisplayAlert("Error", "Fail to upload attachment. Please contact system support.", "OK");
                }
                else
                {
                    // UploadImage is async void and is not awaited. This method returns before
                    // uploads finish, and upload errors raise their own alert.
                    UploadImage();
                }
            }
        }

        void AddThumbnailToImageGrid(Image image, AppImage appImage)
        {
            image.HeightRequest = imageWidth;
            image.HorizontalOptions = LayoutOptions.FillAndExpand;
            image.VerticalOptions = LayoutOptions.FillAndExpand;
            image.Aspect = Aspect.AspectFill;

            var tapRecognizer = new TapGestureRecognizer();

            // The AppImage travels as the tap parameter, so every thumbnail opens ImageViewer on
            // its own photo.
            tapRecognizer.CommandParameter = appImage;
            tapRecognizer.Tapped += async (sender, e) =>
            {
                AppImage selectedAppImage = (AppImage)((TappedEventArgs)e).Parameter;
                await Navigation.PushAsync(new ImageViewer(selectedAppImage));
            };
            image.GestureRecognizers.Add(tapRecognizer);

            // Fills the grid row by row using the current child count: with 3 columns and 4
            // thumbnails already placed, row = 4 / 3 = 1 and column = 4 - 3 = 1.
            var imageCount = imageGrid.Children.Count();
            var columnCount = imageGrid.ColumnDefinitions.Count();
            int row = imageCount / columnCount;
            int column = imageCount - (row * (columnCount));

            imageGrid.Children.Add(image, column, row);
        }

        public async void DisplayImage()
        {
            try
            {
                // Both the list and the grid are cleared first, so repeated calls from OnAppearing
                // do not duplicate thumbnails.
                images.Clear();
                imageGrid.Children.Clear();

                // Only "NormalImage" photos stored under this page's recordID are shown.
                images = App.Database.GetUplodedRecordImagesAsync(recordID, "NormalImage");

                foreach (AppImage Image in images)
                {
                    var stream = await (await FileSystem.Current.GetFileFromPathAsync(Image.photoFileLocation)).OpenAsync(PCLStorage.FileAccess.Read);
                    var photoImage = new Image();
                    byte[] imageByte;
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // The file is copied into a byte array so the ImageSource factory can
                        // build a fresh MemoryStream each time it is asked for one.
                        stream.Position = 0;
                        stream.CopyTo(ms);
                        imageByte = ms.ToArray();
                    }
                    photoImage.Source = ImageSource.FromStream(() => new MemoryStream(imageByte));
                    AddThumbnailToImageGrid(photoImage, Image);
                }
            }
            catch (Exception ex)
            {
                // A photo that fails to load stops the loop, so later photos are not added to the
                // grid.
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
        async void UploadImage()
        {
            try
            {
                // Only this page's pending photos (stored under recordID) belong to the inspection.
                recordImages = App.Database.GetRecordImagesAsync(recordID, false);

                // Each photo is read from disk and resized through IThumbnailHelper. It is then
                // posted with its file name to the upload URL for imageEventID.
                foreach (AppImage recordImage in recordImages)
                {
                    var item = new clsFileObject();

                    var imageByte = File.ReadAllBytes(recordImage.photoFileLocation);

                    this.scaledImageByte = DependencyService.Get<IThumbnailHelper>().ResizeImage(imageByte, 1024, 1024, 100);

                    item.Content = this.scaledImageByte;

                    item.FileName = recordImage.photoFileName;

                    clsResponse getResult = JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(Utils.ControllerUtil.SERVICE_SET, item, Ultis.Settings.SessionBaseURI, Utils.ControllerUtil.UploadImageURL(imageEventID), this));

                    // Only accepted uploads are flagged and saved; a rejected one keeps its stored
                    // record unchanged.
                    if (getResult.IsGood)
                    {
                        recordImage.Uploaded = true;
                        App.Database.SaveRecordImageAsync(recordImage);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop. Photos already uploaded keep their flag, and the
                // rest stay as they were.
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
