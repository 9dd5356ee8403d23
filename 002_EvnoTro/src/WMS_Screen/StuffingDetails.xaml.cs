/*
 * Shows one container's stuffing record and lets the user add delivery order numbers, confirm a
 * seal number and attach photos. The constructor turns the caption/value pairs into labels and
 * starts two web calls without awaiting them: one loads the last scanned number and one fetches
 * the event record id. A number typed, pasted or scanned is posted by AddJob. When the server
 * accepts it, UpdateScannedList shows it at the top of the list and adjusts the Scanned and
 * Balance labels. Photos are stored under the event record id, and DisplayImage reloads them from
 * the local database into the thumbnail grid, so the id must be known before photos can be taken
 * or shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using PCLStorage;
using Syncfusion.XForms.TextInputLayout;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;
namespace EvnoTro.WMS_Screen
{
    public partial class StuffingDetails : ContentPage
    {
        /// <summary>
        /// Event record id from the server, set by GetEventRecordId. It keys every stored and
        /// displayed photo, and zero disables the camera and attachment icons.
        /// </summary>
        long publicEventRecordId ;
        /// <summary>
        /// Container id given to the constructor and sent with the last-scan, add-job and
        /// seal-update calls.
        /// </summary>
        string publicId = "";
        /// <summary>
        /// A third of the screen width, used as both the grid row height and the thumbnail height;
        /// for a 360-wide screen it is 120.
        /// </summary>
        double imageWidth;
        /// <summary>
        /// Accepted numbers in the order they were added; the list view shows a reversed copy.
        /// </summary>
        ObservableCollection<string> scannedDO = new ObservableCollection<string>();
        List<AppImage> images = new List<AppImage>();
        /// <summary>
        /// Cleared while a camera capture runs, so an OnAppearing raised in that time skips
        /// DisplayImage; the camera branch redraws the grid itself afterwards.
        /// </summary>
        bool showAttachedPhoto = true;
        /// <summary>
        /// Set while an add-job call is in flight so AddJob ignores overlapping calls.
        /// </summary>
        bool addingJob;
        public StuffingDetails(List<clsCaptionValue> details, string id, string linkId,string orderNo, string jobNo)
        {
            InitializeComponent();
            var headerStack = new StackLayout();
            headerStack.Children.Add(
                new Label()
                {
                    Text = "Stuffing",
                    FontSize = 15,
                    TextColor = Xamarin.Forms.Color.White,
                });

            headerStack.Children.Add(new Label()
            {
                Text = Settings.SubTitle,
                FontSize = 10,
                TextColor = Xamarin.Forms.Color.White
            });
            NavigationPage.SetTitleView(this, headerStack);
            // Insert position in desc for ordinary labels, so they keep the order of details.
            int count = 0;
            foreach (clsCaptionValue x in details)
            {
                var newLabel = new Label();
                newLabel.FontSize = 13;
                // A pair with an empty caption is shown as its value alone.
                if (x.Caption.Equals (""))
                {
                    newLabel.Text = x.Value;
                }
                else
                {
                    newLabel.Text = x.Caption + ": " + x.Value;
                }
                if (x.Caption != "Scanned" && x.Caption != "Balance")
                {
                    // Inserted ahead of the Scanned and Balance labels, which desc holds last.
                    desc.Children.Insert(count, newLabel);
                    count++;
                }
                // Scanned and Balance go to their own labels as "Caption: Value", and
                // UpdateScannedList later parses the number after the colon.
                if (x.Caption == "Scanned")
                {
                    Scanned.Text = x.Caption + ": " + x.Value;
                }
                if (x.Caption == "Balance")
                {
                    Balance.Text = x.Caption + ": " + x.Value;
                }
            }
            this.publicId = id;
            // Neither call is awaited, so the constructor returns before either response arrives.
            this.GetLastScanned(id);
            this.imageWidth = App.DisplayScreenWidth / 3;
            this.imageGridRow.Height = this.imageWidth;
            // Until this response arrives publicEventRecordId is still zero, so a DisplayImage run
            // before then looks up photos for "0".
            this.GetEventRecordId(linkId,orderNo,jobNo);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (showAttachedPhoto)
            {
                DisplayImage();
            }
            // Drops any App subscription to "Testing" messages held by this page.
            MessagingCenter.Unsubscribe<App>(Xamarin.Forms.Application.Current, "Testing");
        }

        private async void GetLastScanned(string containerId)
        {
            try
            {
                // A good response with an empty Result leaves the list empty.
                clsResponse result = JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getStuffingLastScan(containerId), this));

                // Convert.ToString turns a null Result into an empty string, so a null and an
                // empty result are both skipped.
                if (result.IsGood && !String.IsNullOrEmpty(Convert.ToString(result.Result)))
                {
                    // The whole Result string is added as a single entry, and isDefault true
                    // leaves the counts and the entry field untouched.
                    UpdateScannedList(Convert.ToString(result.Result), true);
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        private async void GetEventRecordId(string linkId,string orderNo, string jobNo)
        {
            try
            {
                clsResponse result = JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getStuffingEventRecordId(linkId, orderNo, jobNo), this));
                if (result.IsGood)
                {
                    // A non-numeric result throws here and is reported by the catch below.
                    publicEventRecordId = Convert.ToInt64(result.Result);
                    // With no record id, the camera and attachment icons are greyed out and their
                    // tap handlers removed, so no photo can be attached.
                    if (publicEventRecordId == 0)
                    {
                        camera_icon.Source = "cameraDisable.png";
                        this.camera_icon.GestureRecognizers.Clear();
                        attachment_icon.Source = "attachmentDisable.png";
                        this.attachment_icon.GestureRecognizers.Clear();
                    }
                }

            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        private async void Handle_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Both entries share this handler, and StyleId tells the delivery order entry
                // apart from the seal entry.
                if ((sender as Entry).StyleId == "doNoEntry")
                {
                    if (!String.IsNullOrEmpty(this.doNoEntry.Text))
                    {
                        this.cancel_icon.IsVisible = true;
                    }
                    else
                    {
                        this.cancel_icon.IsVisible = false;
                    }

                    // Setting Text raises TextChanged again, but that nested event has a non-empty
                    // old value, so it never adds the number a second time.
                    this.doNoEntry.Text = this.doNoEntry.Text.ToUpper();

                    // Only text that arrives all at once, such as a paste or a scan result, is
                    // added here. Typing "a" gives an empty old value but length 1, so nothing is
                    // added, and later keystrokes have a non-empty old value. Typed numbers are
                    // therefore added through Handle_Completed.
                    if (String.IsNullOrEmpty(e.OldTextValue) && e.NewTextValue.Length > 1)
                    {
                        this.AddJob(e.NewTextValue.ToUpper());
                    }
                }
                else
                {
                    this.sealNoEntry.Text = this.sealNoEntry.Text.ToUpper();
                }
               
            }

            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        private async void Handle_Completed(object sender, EventArgs e)
        {
            try
            {
                // The Return key adds whatever is in the entry, and AddJob ignores it if it is
                // empty or an add is already running.
                this.AddJob(this.doNoEntry.Text);
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        private async void Handle_Tapped(object sender, EventArgs e)
        {
            try
            {
                // Every tappable icon shares this handler, and its StyleId selects the action.
                string styleId = (sender as Image).StyleId;
                switch (styleId)
                {
                    case "barcode_icon":
                        this.ScanDO();
                        break;
                    case "cancel_icon":
                        // Clearing the text fires Handle_TextChanged, which hides the cancel icon.
                        this.doNoEntry.Text = "";
                        doNoEntry.Focus();
                        break;
                    case "confirm_icon":
                        if (!String.IsNullOrEmpty(this.sealNoEntry.Text))
                        {
                            var answer = await DisplayAlert("", "Confirm update seal?", "Yes", "No");
                            if (answer)
                            {
                                this.UpdateSeal(this.sealNoEntry.Text);
                            }
                        }
                        else
                        {
                            await DisplayAlert("Error", "Please fill in all the mandatory field.", "OK");
                        }

                        break;
                    case "camera_icon":
                        try
                        {
                            // Needs both camera and storage permission.
                            if (await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Plugin.Permissions.Abstractions.Permission.Camera, Plugin.Permissions.Abstractions.Permission.Storage))
                            {
                                showAttachedPhoto = false;
                                // The photo is stored under the event record id as a
                                // "NormalImage", which is the same key DisplayImage reads.
                                await DependencyService.Get<CommonFunctionInterface>().StoreImages(this.publicEventRecordId.ToString(), this, "NormalImage");
                                DisplayImage();
                                showAttachedPhoto = true;
                                BackgroundTask.StartTimer();
                            }
                            else
                            {
                                // On iOS the first denial only records the flags, and a later
                                // denial sends the user to the settings page; on other platforms a
                                // denial does nothing.
                                if (Xamarin.Forms.Device.RuntimePlatform == Device.iOS)
                                {
                                    if (Settings.iOSCameraPermissionDeniedBefore || Settings.iOSStoragePermissionDeniedBefore)
                                    {
                                        await DisplayAlert("", "Please grant the permission manually in setting page.", "OK");
                                        DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                                    }
                                    else
                                    {
                                        Settings.iOSCameraPermissionDeniedBefore = true;
                                        Settings.iOSStoragePermissionDeniedBefore = true;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            await DisplayAlert("Error", ex.Message, "OK");
                        }

                        break;
                    case "attachment_icon":
                        try
                        {
                            bool granted = false;
                            // Android asks for storage permission and other platforms ask for
                            // photo library permission; Unknown fills the unused second slot.
                            if (Xamarin.Forms.Device.RuntimePlatform == Device.Android)
                            {
                                granted = await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Plugin.Permissions.Abstractions.Permission.Storage, Plugin.Permissions.Abstractions.Permission.Unknown);
                            }
                            else
                            {
                                granted = await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Plugin.Permissions.Abstractions.Permission.Photos,
                                    Plugin.Permissions.Abstractions.Permission.Unknown);
                            }

                            if (granted)
                            {
                                this.showAttachedPhoto = true;
                                await DependencyService.Get<CommonFunctionInterface>().AttachPhoto(this.publicEventRecordId.ToString(), this, "NormalImage");
                                // Waits for one "showPhoto" message and redraws the grid only when
                                // the sender is "Stuffing" on iOS. It unsubscribes after the first
                                // message, whatever its content.
                                MessagingCenter.Subscribe<string>(this, "showPhoto", (sender1) =>
                                {
                                    if (sender1 == "Stuffing")
                                    {
                                        if (Device.RuntimePlatform == Device.iOS)
                                        {
                                            DisplayImage();
                                        }
                                    }
                                    MessagingCenter.Unsubscribe<string>(this, "showPhoto");
                                });
                                BackgroundTask.StartTimer();
                            }
                            else
                            {
                                if (Xamarin.Forms.Device.RuntimePlatform == Device.iOS)
                                {
                                    if (Settings.iOSStoragePermissionDeniedBefore)
                                    {
                                        await DisplayAlert("", "Please grant the permission manually in setting page.", "OK");
                                        DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                                    }
                                    else
                                    {
                                        Settings.iOSStoragePermissionDeniedBefore = true;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            await DisplayAlert("Error", ex.Message, "OK");
                        }

                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
        
        /// <summary>
        /// Opens the ZXing scanner page, and the first result ends up in doNoEntry.
        /// </summary>
        private async void ScanDO()
        {
            try
            {
                var scanPage = new ZXingScannerPage();
                await this.Navigation.PushAsync(scanPage);

                // The handler is attached only after PushAsync completes.
                scanPage.OnScanResult += (result) =>
                {
                    // Stops analysis so the frames that follow the first result do not raise more
                    // results.
                    scanPage.IsAnalyzing = false;
                    // Scan results arrive off the UI thread, and the entry and navigation must be
                    // touched on it.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            // This fills the entry in one step, so Handle_TextChanged posts it if
                            // it is longer than one character and the entry was empty before.
                            this.doNoEntry.Text = result.Text;
                            await this.Navigation.PopAsync();
                        }
                        catch (Exception ex)
                        {
                            await DisplayAlert("Error", ex.Message, "OK");
                        }
                    });
                };
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        private async void AddJob(string doNo)
        {
            try
            {
                // Empty input is ignored, and so is a number while one is still being added (a
                // scanner burst followed by Return). The number is added to the list only after
                // the server accepts it.
                if (!String.IsNullOrEmpty(doNo) && !addingJob)
                {
                    // Reset only after the web call returns, so a second call made meanwhile is
                    // dropped rather than queued.
                    addingJob = true;
                    clsResponse result = JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, null, Settings.SessionBaseURI, ControllerUtil.postAddStuffingJob(this.publicId, doNo), this));
                    addingJob = false;
                    // A rejected number leaves the list, the counts and the entry as they were.
                    if (result.IsGood)
                    {
                        this.UpdateScannedList(doNo);
                    }
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        private async void UpdateSeal(string sealNo)
        {
            try
            {
                clsResponse result = JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, null, Settings.SessionBaseURI, ControllerUtil.postUpdateStuffingSeal(this.publicId, sealNo), this));
                if (result.IsGood)
                {
                    // After a successful update the confirm icon is disabled, so the seal can be
                    // set once per page visit.
                    this.confirm_icon.IsEnabled = false;
                    this.confirm_icon.Source = "confirmDisable.png";
                    await DisplayAlert("Success", "Container seal updated.", "OK");
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        private async void UpdateScannedList(string doNo, bool isDefault = false)
        {
            try
            {
                // The template is rebuilt on every call, and each row shows the bound string
                // itself in black.
                DataTemplate dataTemplate = new DataTemplate(typeof(TextCell));
                dataTemplate.SetBinding(TextCell.TextProperty, ".");
                dataTemplate.SetValue(TextCell.TextColorProperty, Color.Black);
                this.scannedDOList.ItemTemplate = dataTemplate;
                this.scannedDO.Add(doNo);

                // Builds a newest-first copy; for scannedDO [A, B, C] the list shows C, B, A.
                ObservableCollection<string> reverseNumbers= new ObservableCollection<string>();
                for (int i = this.scannedDO.Count; i > 0; i--)
                {
                    reverseNumbers.Add(this.scannedDO[i-1]);
                }
                
                this.scannedDOList.ItemsSource = reverseNumbers;
                if (!isDefault)
                {
                    // "Scanned: 5".Split(":")[1] is " 5", and Int32.Parse accepts the leading
                    // space. With Scanned 5 and Balance 3, the labels become 6 and 2.
                    int scanned = Int32.Parse(this.Scanned.Text.Split(":")[1]);
                    int balance = Int32.Parse(this.Balance.Text.Split(":")[1]);
                    scanned++;
                    balance--;
                    this.Scanned.Text = "Scanned: " + scanned;
                    this.Balance.Text = "Balance: " + balance;

                    // Clearing the entry and refocusing it gets it ready for the next number;
                    // Handle_TextChanged sees an empty new value and adds nothing.
                    this.doNoEntry.Text = string.Empty;
                    this.doNoEntry.Focus();
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Public so other code can trigger a refresh; it rebuilds the whole grid from the local
        /// database on every call.
        /// </summary>
        public async void DisplayImage()
        {
            try
            {
                // Both the list and the grid are cleared first so photos are not duplicated when
                // the grid is redrawn.
                this.images.Clear();
                this.imageGrid.Children.Clear();
                //Get all the record for the image grid
                images = App.Database.GetUplodedRecordImagesAsync(publicEventRecordId.ToString(), "NormalImage");

                //Loop the record one by one 
                foreach (AppImage appImage in images)
                {
                    IFile file = await FileSystem.Current.GetFileFromPathAsync(appImage.photoFileLocation);

                    Stream stream = await file.OpenAsync(PCLStorage.FileAccess.Read);
                    Xamarin.Forms.Image image = new Xamarin.Forms.Image();
                    byte[] imageByte;
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // The file is copied into a byte array so its stream can be disposed right
                        // away. The FromStream factory returns a fresh MemoryStream on each call,
                        // so the image can reopen its source.
                        stream.Position = 0;
                        stream.CopyTo(ms);
                        imageByte = ms.ToArray();
                    }
                    stream.Dispose();
                    image.Source = ImageSource.FromStream(() => { return new MemoryStream(imageByte); });

                    // Thumbnails are added in database order, which sets their grid positions.
                    this.AddThumbnailToImageGrid(image, appImage);
                }

            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Sizes the thumbnail to the row height and places it in the next free cell of the grid.
        /// Tapping it opens ImageViewer for its AppImage.
        /// </summary>
        private void AddThumbnailToImageGrid(Xamarin.Forms.Image image, AppImage appImage)
        {
            image.HeightRequest = this.imageWidth;
            image.HorizontalOptions = LayoutOptions.FillAndExpand;
            image.VerticalOptions = LayoutOptions.FillAndExpand;
            image.Aspect = Aspect.AspectFill;

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.CommandParameter = appImage;
            tapGestureRecognizer.Tapped += async (s, e) =>
            {
                // handle the tap
                await this.Navigation.PushAsync(new ImageViewer((AppImage)((TappedEventArgs)e).Parameter));
            };
            image.GestureRecognizers.Add(tapGestureRecognizer);

            //Get the number of image from the grid
            int myCount = this.imageGrid.Children.Count();
            int myColumnCount = this.imageGrid.ColumnDefinitions.Count();


            //Get the row and column base on the current image no.
            int rowNo = (myCount) / myColumnCount;
            int colNo = myCount - rowNo * myColumnCount;

            this.imageGrid.Children.Add(image, colNo, rowNo);
        }
    }
}
