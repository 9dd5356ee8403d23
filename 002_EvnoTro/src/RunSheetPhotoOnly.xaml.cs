/*
 * Runs a page where the user takes or attaches photos for a job, views them as square thumbnails
 * in a three-column grid, and uploads them to an event record. The constructor builds the grid.
 * When the event record ID is zero, it disables the camera, attachment and confirm icons.
 * DisplayImage reloads the job's images from the database and file system and places each one
 * through AddThumbnailToImageGrid. ConfirmDetails resizes and posts each image through the shared
 * static image object, then stores each server answer on its image row. The showAttachedPhoto flag
 * controls whether OnAppearing redraws the grid.
 */
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using PCLStorage;
using Plugin.Permissions.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvnoTro
{
    public partial class RunSheetPhotoOnly : ContentPage
    {
		/// <summary>
		/// Static, so every instance of the page shares it. ConfirmDetails overwrites its content
		/// and file name before each post.
		/// </summary>
		public static clsFileObject image = new clsFileObject();
		public string publicSummary;
		public string jobID;
        private double imageWidth;
		public long publicEventRecordID;
        private ActivityIndicator activityIndicator;
        /// <summary>
        /// Holds the most recently resized image from ConfirmDetails.
        /// </summary>
        private static byte[] scaledImageByte;
        /// <summary>
        /// Starts true so the first appearance draws the grid. TakeImage clears it while the camera
        /// is open, so returning from the camera does not trigger a second redraw.
        /// </summary>
        private bool showAttachedPhoto = true;
        public RunSheetPhotoOnly(string jobid, string summary, long eventRecordID)
        {
            InitializeComponent();
            // A zero ID means there is no event record to upload to. Removing the icons' gesture
            // recognizers makes their taps do nothing, and the disabled images show that state.
            if (eventRecordID == 0)
            {
                camera_icon.Source = "cameraDisable.png";
                camera_icon.GestureRecognizers.Clear();
                attachment_icon.Source = "attachmentDisable.png";
                attachment_icon.GestureRecognizers.Clear();
                confirm_icon.Source = "confirmDisable.png";
                confirm_icon.GestureRecognizers.Clear();
            }

            Title = "Run Sheet Details";
			this.publicSummary = summary;
            this.jobID = jobid;
            publicEventRecordID = eventRecordID;
            imageGrid.RowSpacing = 0;
            imageGrid.ColumnSpacing = 0;
            // The single row is a square a third of the screen wide. For example, a screen width
            // of 360 gives a row height of 120, and each thumbnail also requests that height.
            imageWidth = App.DisplayScreenWidth / 3; // Set the image to a square of a third of the size of the screen;
            // One fixed-height row and three equal star columns. AddThumbnailToImageGrid reads the
            // column count to wrap thumbnails.
            imageGrid.RowDefinitions.Add(
                new RowDefinition
                {
                    Height = new GridLength(imageWidth)
                });
            imageGrid.ColumnDefinitions.Add(
                new ColumnDefinition
                {
                    Width = new GridLength(1, GridUnitType.Star)
                });
            imageGrid.ColumnDefinitions.Add(
               new ColumnDefinition
               {
                   Width = new GridLength(1, GridUnitType.Star)
               });
            imageGrid.ColumnDefinitions.Add(
               new ColumnDefinition
               {
                   Width = new GridLength(1, GridUnitType.Star)
               });

			// ConfirmDetails toggles this indicator. DisplayImage uses the page's own indicator
			// instead.
			activityIndicator = new ActivityIndicator
            {
                IsRunning = true,
                IsVisible = false
            };

            CreatePage();

        }
		protected override void OnAppearing()
		{
			base.OnAppearing();
            // Also runs on return from ImageViewer, so the grid is rebuilt from the stored images
            // each time the page reappears.
            if (showAttachedPhoto)
            {
                imageGrid.Children.Clear();
                DisplayImage();
            }
		}
		private void CreatePage()
        {
            var summaryLabel = new Label
            {
                Text = publicSummary,
                FontAttributes = FontAttributes.Bold
            };
            labelStackLayout.Children.Add(summaryLabel);
		}
        async void TakeImage(object sender, EventArgs e)
        {
            try
            {
                showAttachedPhoto = false;
                // Camera and storage permission are both needed before StoreImages captures and
                // saves the photo under this job. The grid is then redrawn and the flag restored.
                if (await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Camera, Permission.Storage))
                {
                    await DependencyService.Get<CommonFunctionInterface>().StoreImages(jobID, this, "NormalImage");
                    DisplayImage();
                    showAttachedPhoto = true;
                }
                else
                {
                    // On iOS, the first denial only records the flags. A later denial sends the
                    // user to the settings page, because the flags show the permission was already
                    // refused once.
                    if (Device.RuntimePlatform == Device.iOS && (Settings.iOSCameraPermissionDeniedBefore || Settings.iOSStoragePermissionDeniedBefore))
                    {
                        await DisplayAlert("", "Please grant the permission manually in setting page.", "OK");
                        DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                    }
                    else if (Device.RuntimePlatform == Device.iOS)
                    {
                        Settings.iOSCameraPermissionDeniedBefore = true;
                        Settings.iOSStoragePermissionDeniedBefore = true;
                    }
                }
            }
            catch (Exception ex)
            {
                
                await DisplayAlert("Error", ex.Message, "OK");
            }

        }

        /// <summary>
        /// Tapping a thumbnail opens ImageViewer. The AppImage travels as the tap's
        /// CommandParameter and is read back from TappedEventArgs.Parameter in the handler.
        /// </summary>
        private async void AddThumbnailToImageGrid(Image image , AppImage appImage)
        {
            
            image.HeightRequest = imageWidth;
            image.HorizontalOptions = LayoutOptions.FillAndExpand;
            image.VerticalOptions = LayoutOptions.FillAndExpand;
            image.Aspect = Aspect.AspectFill;
            var tap = new TapGestureRecognizer();
            tap.CommandParameter = appImage;
            tap.Tapped += async (sender, e) =>

            {
                await Navigation.PushAsync(new ImageViewer(((AppImage)((TappedEventArgs)e).Parameter)));
            };
            image.GestureRecognizers.Add(tap);
            // Position comes from the number of children already in the grid. With 4 children and
            // 3 columns, row is 4/3 = 1 and col is 4 − 3 = 1, so the fifth thumbnail goes to the
            // second row, middle column.
            var count = imageGrid.Children.Count();
            var colCount = imageGrid.ColumnDefinitions.Count();
            var row = count / colCount;
            var col = count - (row * colCount);
            imageGrid.Children.Add(image, col, row);
        }
        async void AttachPhoto(object sender, EventArgs e)
        {

            try
            {
                bool result = false;
                // Android asks for storage and other platforms ask for photo access. The second
                // permission is passed as Unknown.
                if(Device.RuntimePlatform == Device.Android)
                {
                    result = await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Storage, Permission.Unknown);
                }
                else
                {
                    result = await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Photos, Permission.Unknown);
                }
                
                if (result)
                {
                    showAttachedPhoto = true;
                        try
                        {
                            await DependencyService.Get<CommonFunctionInterface>().AttachPhoto(jobID, this, "NormalImage");
                            // The redraw after attaching is driven by a message, and only on iOS
                            // when the sender string names this page. The subscription of an earlier
                            // attach is dropped first, so one message gives one redraw.
                            MessagingCenter.Unsubscribe<string>(this, "showPhoto");
                            MessagingCenter.Subscribe<string>(this, "showPhoto", (sender1) =>
                            {
                                if ((sender1 == "RunSheetPhotoOnly") && (Device.RuntimePlatform == Device.iOS))
                                {
                                    DisplayImage();
                                }
                            });
                        }
                        catch (Exception ex)
                        {
                            await DisplayAlert("Error", ex.Message, "OK");
                        }
                }
                else if (Device.RuntimePlatform == Device.iOS)
                {
                    if (Settings.iOSStoragePermissionDeniedBefore)
                    {
                        await DisplayAlert("", "Please grant the permission manually in setting page.", "OK");
                        DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                    }
                    else
                        Settings.iOSStoragePermissionDeniedBefore = true;
                }
            }
            catch (Exception ex)
            {
                
                await DisplayAlert("Error", ex.Message, "OK");
            }

        }
        public async void DisplayImage()
        {

            try
            {
                indicator.IsRunning = true;
                indicator.IsVisible = true;
                imageGrid.Children.Clear();
                // Clearing first makes a redraw replace the thumbnails rather than append after
                // them, since grid positions come from the child count.
                var imgList = App.Database.GetRecordImagesAsync(jobID, false);
                foreach (var appImage in imgList)
                {
                    var file = await FileSystem.Current.GetFileFromPathAsync(appImage.photoFileLocation);
                    // The whole file is copied into a byte array. The stream factory can then open
                    // a fresh MemoryStream each time the image loads, after the file stream has
                    // been disposed.
                    using var fileStream = await file.OpenAsync(FileAccess.Read);
                    byte[] imageByte;
                    using (var memoryStream = new System.IO.MemoryStream())
                    {
                        // Rewinds the file stream so the copy starts at the first byte.
                        fileStream.Position = 0;
                        fileStream.CopyTo(memoryStream);
                        imageByte = memoryStream.ToArray();
                    }
                    var thumbnail = new Image();
                    thumbnail.Source = ImageSource.FromStream(() => new System.IO.MemoryStream(imageByte));
                    AddThumbnailToImageGrid(thumbnail, appImage);
                }
                // Only hidden after every image has been added. The catch path shows a single
                // alert for any failure in the loop.
                indicator.IsVisible = false;
            }
            catch
            {
                await DisplayAlert("display", "Error on display", "OK");
            }
        }

        async void ConfirmDetails(object sender, EventArgs e)
        {
            activityIndicator.IsRunning = true;
            activityIndicator.IsVisible = true;
            // The same database call as DisplayImage, so the upload covers the images shown in the
            // grid.
            var imgList = App.Database.GetRecordImagesAsync(jobID, false);
            clsResponse response;
            // At least one image and a nonzero event record ID are required; otherwise only an
            // alert is shown.
            if (imgList.Count != 0)
            {
                if (publicEventRecordID != 0)
                {
                    try
                    {
                        // Every image in the list is posted, including any marked uploaded by an
                        // earlier confirm. An exception stops the loop, and the remaining images
                        // keep their previous Uploaded value.
                        foreach (AppImage appImage in imgList) //This is here to upload to the runsheet.
                        {
                            byte[] imageArray = System.IO.File.ReadAllBytes(appImage.photoFileLocation);
                            // Each photo is read from its stored path and passed to ResizeImage
                            // with 1024, 1024 and 100 before upload.
                            scaledImageByte = DependencyService.Get<IThumbnailHelper>().ResizeImage(imageArray, 1024, 1024, 100);
                            RunSheetPhotoOnly.image.Content = scaledImageByte;
                            RunSheetPhotoOnly.image.FileName = appImage.photoFileName;
                            // Posts the shared image object with SERVICE_SET to the session base
                            // URI, using the upload URL built from the event record ID. The JSON
                            // reply is read into clsResponse.
                            response = JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, RunSheetPhotoOnly.image, Settings.SessionBaseURI, ControllerUtil.UploadImageURL(publicEventRecordID.ToString()), this));
                            // Only an image the server accepted is marked uploaded; the others stay for the next confirm.
                            appImage.Uploaded = response.IsGood;
                            App.Database.SaveRecordImageAsync(appImage);
                        }
                    }
                    catch (Exception ex)
                    {
                        await DisplayAlert("Error", ex.Message, "OK");
                    }
                    // The page closes only when every image is marked uploaded. Otherwise it stays
                    // open with no further message, so the user can confirm again.
                    if (imgList.All(i => i.Uploaded))
                    {
						await DisplayAlert("Success", "Photo uploaded successfully.", "OK");
						await Navigation.PopAsync();
					}
                }
                else
                {
                    await DisplayAlert("Error", "ID not found.", "OK");
                }
            }
            else
            {
                 
                await DisplayAlert("Error", "Please upload minimum 1 photo.", "OK");
            }
            // Reached on every path, including after the error alerts, so the indicator is always
            // reset.
            activityIndicator.IsRunning = false;
            activityIndicator.IsVisible = false;
        }
       
    }
}
