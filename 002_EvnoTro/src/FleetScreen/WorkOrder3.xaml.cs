/*
 * Collects a remark and up to five photos for a fleet work order, then sends them to the web
 * service, either creating a new order or updating an existing one. The first constructor sets up
 * a new order under a generated local id. The second loads an existing order and sets imageOnly,
 * which switches confirmCheck to its update path. Photos are stored locally under
 * publicWorkOrderID. DisplayImage reloads them into a three-per-row thumbnail grid and sets
 * stopCapturing, which the camera and attach handlers check before adding more. On confirm, the
 * order is posted and the returned event record id becomes the target for each resized photo
 * upload, after which the page pops back through the earlier screens.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using static EvnoTro.Models.clsKeyValue;
using PCLStorage;
using EvnoTro.Models;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Plugin.Geolocator;
using Xamarin.Essentials;
using Newtonsoft.Json.Linq;

namespace EvnoTro.FleetScreen
{
    public partial class WorkOrder3 : ContentPage
    {
        /// <summary>
        /// Remark text built from the selected issues, one value per line, before it is copied into
        /// the editor.
        /// </summary>
        string joinString = "";
        /// <summary>
        /// A third of the screen width, used as the height of each thumbnail so the grid cells come
        /// out roughly square.
        /// </summary>
        double imageWidth;
        List<AppImage> images = new List<AppImage>();
        /// <summary>
        /// Set by DisplayImage once five or more photos are stored; takeImage and AttachPhoto then
        /// refuse to add another.
        /// </summary>
        bool stopCapturing = false;
        string publicVendorRef = "";
        string publicServiceType = "";
        int publicOdometer = 0;
        /// <summary>
        /// Server event record id that photo uploads are addressed to; "0" or empty means uploads
        /// have no target.
        /// </summary>
        string publicEventRecordID = "";
        /// <summary>
        /// Key that local photos are stored and looked up under: a generated "New_WorkOrder_" id
        /// for new orders, the server id for existing ones.
        /// </summary>
        string publicWorkOrderID = "";
        byte[] scaledImageByte;
        /// <summary>
        /// True when the page edits an existing order, so confirm sends only the id and remark and
        /// then uploads photos.
        /// </summary>
        bool imageOnly = false;
        bool isRejected = false;
        public WorkOrder3(List<clsKeyValue> selectedIssueList, int odometer,string vendorRef,string serviceType)
        {
            InitializeComponent();

            this.Title = string.IsNullOrEmpty(Ultis.Settings.WorkOrderID) ? "Work Order (3/3)" : "WO # " + Ultis.Settings.WorkOrderID;
            // The random counter setting must hold an integer, or int.Parse throws and the page is
            // never built. For example, a counter of "7" gives the local id "New_WorkOrder_7" and
            // stores "8" for the next new order, so every page opened gets its own photo key.
            Ultis.Settings.RandomWorkOrderID = "New_WorkOrder_" + Ultis.Settings.RandomWorkOrderNumber;
            int add = int.Parse(Ultis.Settings.RandomWorkOrderNumber);
            add++;
            Ultis.Settings.RandomWorkOrderNumber = add.ToString();
            publicWorkOrderID = Ultis.Settings.RandomWorkOrderID;

            imageWidth = (App.DisplayScreenWidth / 3);
            publicOdometer = odometer;
            publicVendorRef = vendorRef;
            publicServiceType = serviceType;
            if(selectedIssueList!=null)
            {
                foreach (var issue in selectedIssueList)
                {
                    // Each selected issue takes one line of the remark, for example values "Brake"
                    // and "Tyre" give "Brake\r\nTyre\r\n".
                    joinString = joinString + issue.Value + "\r\n";
                }
            }
            // An empty or null issue list leaves the editor blank, which confirmCheck then
            // rejects.
            remarkEditor.Text = joinString;
            
        }

        /// <summary>
        /// Opens an existing work order for editing, keyed by its server id.
        /// </summary>
        public WorkOrder3(ListItems item)
        {
            InitializeComponent();
            imageWidth = (App.DisplayScreenWidth / 3);
            publicWorkOrderID = item.Id;
            this.Title = "WO # " + item.Id;
            publicEventRecordID = item.EventRecordId.ToString();
            // Without an event record there is nowhere to upload photos, so the camera and
            // attachment icons are greyed out and their tap handlers removed.
            if (string.IsNullOrEmpty(publicEventRecordID) || publicEventRecordID == "0")
            {
                camera_icon.Source = "cameraDisable.png";
                camera_icon.GestureRecognizers.Clear();
                attachment_icon.Source = "attachmentDisable.png";
                attachment_icon.GestureRecognizers.Clear();
            }
            // The summary is split on blank lines, and the second-to-last block is taken as the
            // remark. For example, "A\r\n\r\nB\r\n\r\nC" splits into A, B and C, and the editor
            // gets "B". The summary must contain at least one blank-line separator, or index
            // Length-2 is -1 and this throws.
            string[] splitString = item.Summary.Split(new string[] { "\r\n\r\n" }, StringSplitOptions.None);
            remarkEditor.Text = splitString[splitString.Length-2];
            imageOnly = true;

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // showAttachedPhoto is false only while takeImage is between storing a photo and
            // calling DisplayImage itself, so the grid is not reloaded twice at that point.
            if (showAttachedPhoto)
            {
                DisplayImage();
            }
        }

        /// <summary>
        /// Sizes a thumbnail, makes a tap open it in ImageViewer, and places it in the next free
        /// grid cell.
        /// </summary>
        void AddThumbnailToImageGrid(Image image, AppImage appImage)
        {
            image.HeightRequest = imageWidth;
            image.HorizontalOptions = LayoutOptions.FillAndExpand;
            image.VerticalOptions = LayoutOptions.FillAndExpand;
            image.Aspect = Aspect.AspectFill;
            var tapGestureRecognizer = new TapGestureRecognizer();
            // The AppImage travels as the command parameter, so the tap handler reads it back from
            // TappedEventArgs instead of capturing a loop variable.
            tapGestureRecognizer.CommandParameter = appImage;

            tapGestureRecognizer.Tapped +=async (s, e) =>
            {
                await Navigation.PushAsync(new ImageViewer((AppImage)((TappedEventArgs)e).Parameter));
            };
            image.GestureRecognizers.Add(tapGestureRecognizer);
            // Position follows from how many thumbnails are already in the grid. With three
            // columns, a fourth image (count 3) goes to row 3/3 = 1, column 3 - 1*3 = 0. The grid
            // must define at least one column, or the division throws.
            int imageCount = imageGrid.Children.Count;
            var numberOfColumn = imageGrid.ColumnDefinitions.Count;
            var row = imageCount / numberOfColumn;
            var column = imageCount - (row * numberOfColumn);
            imageGrid.Children.Add(image, column, row);
        }

        bool showAttachedPhoto = true;
        /// <summary>
        /// Camera button handler: checks the five-photo limit, asks for camera and storage
        /// permission, stores a photo under this order's key, and refreshes the grid.
        /// </summary>
        public async void takeImage(object sender, EventArgs e)
        {
            try
            {
                    // stopCapturing reflects the count at the last DisplayImage, so the limit is
                    // only as current as that refresh.
                    if (!stopCapturing)
                    {
                        var conditionCheck = await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Plugin.Permissions.Abstractions.Permission.Camera, Plugin.Permissions.Abstractions.Permission.Storage);
                        if (conditionCheck)
                        {
                            // Suppresses OnAppearing's reload while the photo is stored, then
                            // reloads explicitly once StoreImages has finished.
                            showAttachedPhoto = false;
                            await DependencyService.Get<CommonFunctionInterface>().StoreImages(publicWorkOrderID, this, "NormalImage");
                            DisplayImage();
                            showAttachedPhoto = true;
                        }
                        else {
                            if (Device.RuntimePlatform == Device.iOS)
                            {
                                // On iOS, the first denial only records it. A later denial, once
                                // the system will no longer prompt, tells the user and opens the
                                // settings page. Other platforms get no message on denial.
                                if (Ultis.Settings.iOSCameraPermissionDeniedBefore || Ultis.Settings.iOSStoragePermissionDeniedBefore)
                                {
                                    string display = Ultis.Settings.Language.Equals("English") ? "Please grant the permission manually in setting page." : "Sila sahkan kebenaran dalam setting.";
                                    await DisplayAlert("", display, "OK");
                                    DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                                }
                                else
                                {
                                    Ultis.Settings.iOSCameraPermissionDeniedBefore = true;
                                    Ultis.Settings.iOSStoragePermissionDeniedBefore = true;
                                }
                            }
                        }
                    }
                    else {
                        string display = Ultis.Settings.Language.Equals("English") ? "Maximum 5 images" : "Maksima 5 gambar.";
                        await DisplayAlert("Error", display, "OK");
                    }
            }
            catch (System.Exception o) {
                // The flag is restored on failure so later appearances of the page still refresh
                // the grid.
                showAttachedPhoto = true;
                await DisplayAlert("Error",o.Message,"OK");
            }
        }
        /// <summary>
        /// Rebuilds the thumbnail grid from the local database for publicWorkOrderID and updates
        /// the images field and stopCapturing, which confirmCheck and the capture handlers rely on.
        /// </summary>
        public async void DisplayImage()
        {
            try
            {
                    // The grid is cleared before reloading because AddThumbnailToImageGrid places
                    // each image by the current child count.
                    images.Clear();
                    imageGrid.Children.Clear();
                    images = App.Database.GetRecordImagesAsync(publicWorkOrderID,false);
                    // Five is the cap: at five or more stored photos capture is blocked, and below
                    // that it is allowed again.
                    if (images.Count >= 5)
                    {
                        stopCapturing = true;
                    }
                    else
                    {
                        stopCapturing = false;
                    }
                    foreach (AppImage Image in images)
                    {
                        // Any file that cannot be found or opened throws into the catch below,
                        // leaving the grid with only the thumbnails added before it.
                        using var stream = await (await PCLStorage.FileSystem.Current.GetFileFromPathAsync(Image.photoFileLocation)).OpenAsync(PCLStorage.FileAccess.Read);
                        var image = new Xamarin.Forms.Image();
                        byte[] imageByte;
                        // The file is copied into a byte array because the stream is disposed at
                        // the end of the loop body. The ImageSource lambda then makes a fresh
                        // MemoryStream from those bytes each time it is asked.
                        using (var memoryStream = new MemoryStream())
                        {
                            stream.Position = 0;
                            stream.CopyTo(memoryStream);
                            imageByte = memoryStream.ToArray();
                        }                     
                        image.Source = ImageSource.FromStream(() => new MemoryStream(imageByte));
                        AddThumbnailToImageGrid(image, Image);
                    }
            }
            catch (System.Exception e) {
                await DisplayAlert("Error",e.Message,"OK");
            }
        }

        /// <summary>
        /// Confirm handler. It disables the confirm icon for the duration, and each path that does
        /// not leave the page turns it back on.
        /// </summary>
        public async void confirmCheck(object sender, EventArgs e) {
            confirm_icon.IsEnabled = false;
            confirm_icon.Source = "confirmDisable.png";
            try {
                if (!imageOnly)
                {
                    // Both conditions are needed for a new order. images is whatever the last
                    // DisplayImage loaded.
                    if (!string.IsNullOrEmpty(remarkEditor.Text) && images.Count>0)
                    {
                        try
                        {
                            clsWorkOrder wo = new clsWorkOrder();
                            // Ultis.Settings.WorkOrderID is empty for a fresh order and holds the
                            // server id after a failed upload round, so a retry targets the order
                            // already created.
                            wo.Id = Ultis.Settings.WorkOrderID;
                            wo.TruckId = Ultis.Settings.EquipmentID;
                            wo.DriverId = Ultis.Settings.SessionUserId;
                            wo.VendorRef = publicVendorRef;
                            wo.WOType = publicServiceType;
                            wo.DateTime = DateTime.Now;
                            wo.Odometer = publicOdometer;
                            wo.Description = remarkEditor.Text;
                            // The same settings-based session URI and SERVICE_SET call are used
                            // for the order post, each photo upload and the update path below.
                            var result = await DependencyService.Get<CommonFunctionInterface>().CallWebService(Utils.ControllerUtil.SERVICE_SET, wo, Ultis.Settings.SessionBaseURI, Utils.ControllerUtil.postWorkOrderURL(), this);
                            var response = JsonConvert.DeserializeObject<clsResponse>(result);
                            if (response.IsGood)
                            {
                                // The created order comes back under "Result", and its
                                // EventRecordId is what the photo uploads are addressed to.
                                var jsonData = (JObject)JObject.Parse(result)["Result"];
                                var workOrder = jsonData.ToObject<clsWorkOrder>();
                                publicEventRecordID = workOrder.EventRecordId.ToString();
                                if (string.IsNullOrEmpty(publicEventRecordID) || publicEventRecordID == "0")
                                {
                                    string display = Ultis.Settings.Language.Equals("English") ? "Work order created successfully." : "Work order telah ditambah.";
                                    await DisplayAlert(Ultis.Settings.Language.Equals("English") ? "Success" : "Berjaya", display, "OK");
                                    // The success and error alerts are awaited in turn, so the
                                    // user sees both before the page unwinds. The photos are left
                                    // un-uploaded locally.
                                    await DisplayAlert("Error", "Fail to upload attachment. Please contact system support.", "OK");
                                    if (!(Navigation.NavigationStack[Navigation.NavigationStack.Count - 2] is WorkOrder2))
                                    {
                                        for (int i = 1; i < 2; i++)
                                        {
                                            // Each RemovePage drops the page just below this one,
                                            // so the following PopAsync lands one level further
                                            // back. Opened from WorkOrder, one earlier screen is
                                            // removed. Opened from WorkOrder2, two are removed.
                                            // The stack must be deep enough for
                                            // NavigationStack.Count - 2 to stay valid.
                                            Navigation.RemovePage(Navigation.NavigationStack[Navigation.NavigationStack.Count - 2]);
                                        }
                                        await Navigation.PopAsync();
                                    }
                                    else
                                    {
                                        // Pages opened from WorkOrder2 have one more earlier
                                        // screen to discard, so the loop runs twice here: i = 1
                                        // and i = 2.
                                        for (int i = 1; i < 3; i++)
                                        {
                                            Navigation.RemovePage(Navigation.NavigationStack[Navigation.NavigationStack.Count - 2]);
                                        }
                                        await Navigation.PopAsync();
                                    }
                                }
                                else
                                {
                                    // allSuccess becomes true after any one upload succeeds and is
                                    // never reset, so a single good upload is enough to show
                                    // success and leave the page. Images that failed keep Uploaded
                                    // false. When none succeeds, the page stays on the created
                                    // order, so a second confirm sends it again by its id and
                                    // retries the uploads.
                                    bool allSuccess = false;
                                    // The list is reloaded from the database rather than using the
                                    // grid's copy, so it matches the stored photos at confirm
                                    // time.
                                    images = App.Database.GetRecordImagesAsync(publicWorkOrderID,false);
                                    foreach (AppImage Image in images)
                                    {
                                        clsFileObject attachment = new clsFileObject();
                                        attachment.FileName = Image.photoFileName;
                                        // Each photo is read from its local path and passed
                                        // through the platform thumbnail helper, so the resized
                                        // bytes are what get uploaded. A missing file throws to
                                        // the catch below and ends the round.
                                        var storedImage = File.ReadAllBytes(Image.photoFileLocation);
                                        scaledImageByte = DependencyService.Get<IThumbnailHelper>().ResizeImage(storedImage);
                                        attachment.Content = scaledImageByte;
                                        var uploadResult = await DependencyService.Get<CommonFunctionInterface>().CallWebService(Utils.ControllerUtil.SERVICE_SET, attachment, Ultis.Settings.SessionBaseURI, Utils.ControllerUtil.UploadImageURL(publicEventRecordID), this);
                                        var uploadResponse = JsonConvert.DeserializeObject<clsResponse>(uploadResult);
                                        if (!uploadResponse.IsGood)
                                        {
                                            await DisplayAlert("Error", uploadResponse.Message, "OK");
                                        }
                                        else
                                        {
                                            Image.Uploaded = true;
                                            // Marking Uploaded and saving it records which photos
                                            // reached the server, so a retry can tell them apart.
                                            App.Database.SaveRecordImageAsync(Image);
                                            allSuccess = true;
                                        }
                                    }
                                    // Navigation on success unwinds through the earlier screens
                                    // the same way as the zero-event-record branch above.
                                    if (allSuccess)
                                    {
                                        string display = Ultis.Settings.Language.Equals("English") ? "Work order created successfully." : "Work order telah ditambah.";
                                        await DisplayAlert(Ultis.Settings.Language.Equals("English") ? "Success" : "Berjaya", display, "OK");
                                        if (!(Navigation.NavigationStack[Navigation.NavigationStack.Count - 2] is WorkOrder2))
                                        {
                                            for (int i = 1; i < 2; i++)
                                            {
                                                Navigation.RemovePage(Navigation.NavigationStack[Navigation.NavigationStack.Count - 2]);
                                            }
                                            await Navigation.PopAsync();
                                        }
                                        else
                                        {
                                            for (int i = 1; i < 3; i++)
                                            {
                                                Navigation.RemovePage(Navigation.NavigationStack[Navigation.NavigationStack.Count - 2]);
                                            }
                                            await Navigation.PopAsync();
                                        }
                                    }
                                    else { Ultis.Settings.WorkOrderID = workOrder.Id; confirm_icon.IsEnabled = true; confirm_icon.Source = "confirm.png"; }
                                }

                            }
                            else { confirm_icon.IsEnabled = true; confirm_icon.Source = "confirm.png"; }
                        }
                        catch(Exception ex){
                            confirm_icon.IsEnabled = true;
                            confirm_icon.Source = "confirm.png";
                            await DisplayAlert("Error",ex.Message,"OK");
                        }
                    }
                    else if (string.IsNullOrEmpty(remarkEditor.Text))
                    {
                        string display = Ultis.Settings.Language.Equals("English") ? "Please fill in all the field." : "Sila isi semua data yang diperlukan.";
                        await DisplayAlert("Error", display, "OK");
                        confirm_icon.IsEnabled = true;
                        confirm_icon.Source = "confirm.png";
                    }
                    else
                    {
                        string display = Ultis.Settings.Language.Equals("English") ? "Please upload minimum 1 image." : "Sila muat naik minima 1 gambar.";
                        await DisplayAlert("Error", display, "OK");
                        confirm_icon.IsEnabled = true;
                        confirm_icon.Source = "confirm.png";
                    }
                }
                else
                {
                    // Edit path: the remark must not be empty, and photos are optional.
                    if (!string.IsNullOrEmpty(remarkEditor.Text))
                    {
                        clsWorkOrder wo = new clsWorkOrder();
                        // Only the id and the remark are sent. The id comes from the WorkOrderID
                        // setting, not from the item this page was opened with.
                        wo.Id = Ultis.Settings.WorkOrderID;
                        wo.Description = remarkEditor.Text;
                        var result = await DependencyService.Get<CommonFunctionInterface>().CallWebService(Utils.ControllerUtil.SERVICE_SET, wo, Ultis.Settings.SessionBaseURI, Utils.ControllerUtil.postWorkOrderURL(), this);
                        var response = JsonConvert.DeserializeObject<clsResponse>(result);
                        if (response.IsGood)
                        {
                            // With no photos loaded, the update is complete and the page pops.
                            // Otherwise the uploads run in ConfirmCheckImageOnly, which is not
                            // awaited, so confirmCheck returns at once and the icon stays disabled
                            // until that method decides.
                            if (images.Count == 0)
                            {
                                string display = Ultis.Settings.Language.Equals("English") ? "Work order updated successfully." : "Work order telah dikemaskini.";
                                await DisplayAlert(Ultis.Settings.Language.Equals("English") ? "Success" : "Berjaya", display, "OK");
                                await Navigation.PopAsync();

                            }
                            else
                            {
                                ConfirmCheckImageOnly();
                            }
                        }
                        else { confirm_icon.IsEnabled = true; confirm_icon.Source = "confirm.png"; }
                    }
                    else
                    {
                        string display = Ultis.Settings.Language.Equals("English") ? "Please fill in all the field." : "Sila isi semua data yang diperlukan.";
                        await DisplayAlert("Error", display, "OK");
                        confirm_icon.IsEnabled = true;
                        confirm_icon.Source = "confirm.png";
                    }
                }
                 
            }
            catch (System.Exception o) {
                confirm_icon.IsEnabled = true;
                confirm_icon.Source = "confirm.png";
                await DisplayAlert("Error", o.Message, "OK");
            }

        }

        /// <summary>
        /// Uploads every stored photo for this order to publicEventRecordID after an update, then
        /// either pops the page or re-enables confirm.
        /// </summary>
        public async void ConfirmCheckImageOnly() {
            // allSuccess ends up reflecting only the last photo, because a failure sets it back to
            // false and a success sets it true. With three photos, a failed first and a good third
            // count as success and pop the page. A good first and a failed third keep the page
            // open.
            var allSuccess = false;
            try
            {

                    images = App.Database.GetRecordImagesAsync(publicWorkOrderID,false);
                    foreach (AppImage Image in images)
                    {
                        clsFileObject attachment = new clsFileObject();
                        attachment.FileName = Image.photoFileName;
                        var storedImage = File.ReadAllBytes(Image.photoFileLocation);
                        scaledImageByte = DependencyService.Get<IThumbnailHelper>().ResizeImage(storedImage);
                        attachment.Content = scaledImageByte;
                        var uploadResult = await DependencyService.Get<CommonFunctionInterface>().CallWebService(Utils.ControllerUtil.SERVICE_SET, attachment, Ultis.Settings.SessionBaseURI, Utils.ControllerUtil.UploadImageURL(publicEventRecordID), this);
                        var uploadResponse = JsonConvert.DeserializeObject<clsResponse>(uploadResult);
                        // Each failed upload shows its own server message, and the loop goes on to
                        // the next photo.
                        if (!uploadResponse.IsGood)
                        {
                            await DisplayAlert("Error", uploadResponse.Message, "OK");
                            allSuccess = false;
                        }
                        else
                        {
                            Image.Uploaded = true;
                            // Saving Uploaded = true keeps a successful photo's state recorded
                            // even if a later one fails.
                            App.Database.SaveRecordImageAsync(Image);
                            allSuccess = true;
                        }
                    }
                    if (allSuccess)
                    {
                        string display = Ultis.Settings.Language.Equals("English") ? "Work order updated successfully." : "Work order telah dikemaskini.";
                        await DisplayAlert(Ultis.Settings.Language.Equals("English") ? "Success" : "Berjaya", display, "OK");
                        await Navigation.PopAsync();
                    }
                    else { confirm_icon.IsEnabled = true; confirm_icon.Source = "confirm.png"; }
                    // After a failed last upload the page stays an edit, so a later confirm sends
                    // the remark again and retries the photos not yet uploaded.
                    imageOnly = !allSuccess;
                

            }
            catch (Exception o)
            {
                confirm_icon.IsEnabled = true;
                confirm_icon.Source = "confirm.png";
                await DisplayAlert("Error", o.Message, "OK");
            }
        }

        /// <summary>
        /// Gallery button handler: checks the five-photo limit and the platform's photo permission,
        /// then hands picking and storing to the platform service under this order's key.
        /// </summary>
        public async void AttachPhoto(object sender, EventArgs e) {
            try
            {
                    if (!stopCapturing)
                    {
                        bool conditionCheck = false;
                        // Android asks for storage access and other platforms ask for
                        // photo-library access. The second permission passed is Unknown, so only
                        // one is requested.
                        if (Device.RuntimePlatform == Device.Android)
                        {
                            conditionCheck = await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Plugin.Permissions.Abstractions.Permission.Storage, Plugin.Permissions.Abstractions.Permission.Unknown);
                        }
                        else {
                            conditionCheck = await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Plugin.Permissions.Abstractions.Permission.Photos, Plugin.Permissions.Abstractions.Permission.Unknown);
                        }
                        if (conditionCheck)
                        {
                            await DependencyService.Get<CommonFunctionInterface>().AttachPhoto(publicWorkOrderID, this, "NormalImage");
                            // The subscription is made after the picker call returns, and it waits
                            // for a "showPhoto" message to refresh the grid.
                            MessagingCenter.Subscribe<string>(this, "showPhoto", sender1 =>
                            {
                                // Only iOS reloads here. Elsewhere the grid is refreshed by
                                // OnAppearing, since showAttachedPhoto stays true on this path.
                                if (sender1 == "WorkOrder3")
                                {
                                    if (Device.RuntimePlatform == Device.iOS) {
                                        DisplayImage();
                                    }

                                }
                                // The subscription is dropped after the first "showPhoto" message,
                                // whatever its sender, so each attach call handles one message.
                                MessagingCenter.Unsubscribe<string>(this, "showPhoto");
                            });
                            
                        }
                        else {
                            if (Device.RuntimePlatform == Device.iOS)
                            {

                                // Only the storage flag is tracked here. A repeat denial on iOS
                                // shows an English-only message and opens settings.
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
                        }
                    }
                else {
                    // Reached once DisplayImage has counted five stored photos.
                    string display = Ultis.Settings.Language.Equals("English") ? "Maximum 5 images" : "Maksima 5 gambar.";
                    await DisplayAlert("Error", display, "OK");
                }
            }
            catch (System.Exception o)
            {
                await DisplayAlert("Error", o.Message, "OK");
            }
        }
    }
}
