/*
 * Implements the shared CommonFunctionInterface for Android and registers itself with the
 * Xamarin.Forms DependencyService, so shared code reaches these members through
 * DependencyService.Get. Web calls send GET or JSON POST requests, show a loading dialog and error
 * alerts, and hand back the reply text, or a fixed JSON failure string when an exception is
 * caught. Camera photos and signature streams are copied into byte arrays and saved as image
 * records in the app database; a photo also gets a resized copy written into a thumbnail folder.
 * Static fields carry state between calls: the page whose toolbar button opens a new job, and a
 * Zebra Bluetooth connection and printer that later prints reuse. The remaining members check or
 * request runtime permissions, check GPS, and fetch the push notification player ID.
 */
using System;
using System.Net.Http;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;
using Android.Widget;
using EvnoTro.Droid;
using EvnoTro.Utility;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Content.Res;
using Newtonsoft.Json;
using EvnoTro.Models;
using System.Text;
using EvnoTro.Ultis;
using Plugin.Media;
using System.Threading;
using Plugin.Media.Abstractions;
using EvnoTro.Utils;
using PCLStorage;
using Rg.Plugins.Popup.Services;
using Acr.UserDialogs;
using Plugin.Geolocator;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using Xamarin.Forms.Xaml;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Zebra.Sdk.Comm;
using Zebra.Sdk.Printer;

[assembly: Dependency(typeof(CommonFunctionAndroid))]
namespace EvnoTro.Droid
{
    /// <summary>
    /// Holds no per-instance state. Everything shared lives in static fields, so any instance sees
    /// the same toolbar page and the same printer.
    /// </summary>
    public class CommonFunctionAndroid : CommonFunctionInterface
    {
        /// <summary>
        /// Opened on the first print and kept open for all later prints. A print made while no
        /// printer was got from it, as after a failed open, connects again.
        /// </summary>
        private static IConnection bluetoothConnection = null;
        /// <summary>
        /// Set by BluetoothPrinting or ConnectPrinter. A non-null value makes BluetoothPrinting
        /// skip connecting, so whichever of the two last set it decides which printer receives
        /// prints.
        /// </summary>
        private static IZebraPrinter bluetoothPrinter = null;

        /// <summary>
        /// The page whose toolbar holds the plus button. NewJobNotification and CreateToolBarItem
        /// set it and Item_Clicked reads it, so a click navigates from the page that was set most
        /// recently.
        /// </summary>
        private static ContentPage toolbarPage;
        private static string returnResult;

        /// <summary>
        /// SERVICE_GET sends a GET and SERVICE_SET sends a POST with data serialized as JSON. Any other
        /// value sends nothing, so content stays "" and is deserialized as if it were a reply. On
        /// transport failure a JSON string with IsGood false is returned, so callers can always
        /// parse the result.
        /// </summary>
        public async Task<string> CallWebService(int method, Object data, string baseAdd, string callUri, Page page)
        {
            string content = "";

            try
            {
                // Calls whose URI contains LoadType or ServiceCode run without the loading dialog.
                // HideLoading is still called before each return below, whether or not the dialog
                // was shown.
                if (!callUri.Contains("LoadType") && !callUri.Contains("ServiceCode"))
                    UserDialogs.Instance.ShowLoading("Loading...");

                HttpClient httpClient = new HttpClient();
                httpClient.BaseAddress = new Uri(baseAdd);

                if (method == ControllerUtil.SERVICE_GET)
                {
                    // ResponseHeadersRead lets GetAsync return once the headers arrive, and the
                    // body is then read in full. EnsureSuccessStatusCode throws
                    // HttpRequestException on a non-success status such as 404, so that case ends
                    // in the No internet branch below.
                    HttpResponseMessage response = await httpClient.GetAsync(callUri, HttpCompletionOption.ResponseHeadersRead);
                    response.EnsureSuccessStatusCode();

                    content = await response.Content.ReadAsStringAsync();
                    response.Dispose();

                }
                else if (method == ControllerUtil.SERVICE_SET)
                {
                    var requestContent = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
                    // The POST status code is not checked, so an error reply that has a body is
                    // parsed here like any other reply.
                    var response = await httpClient.PostAsync(callUri, requestContent);
                    content = await response.Content.ReadAsStringAsync();

                }

                if (content != null)
                {
                    // The reply must be JSON that fits clsResponse. Text that fails to parse
                    // throws, and the general catch then returns the General Exception string.
                    clsResponse responseObject = JsonConvert.DeserializeObject<clsResponse>(content);

                    // A null page gets no alerts, on this path and in the catch blocks below.
                    if (page != null)
                    {
                        // The session message is matched exactly. On a match the user is logged
                        // out before the alert is awaited.
                        if (responseObject.Message == "Invalid Session !")
                        {
                            DependencyService.Get<IAudio>().PlayAudioFile("error.mp3");
                            BackgroundTask.Logout(page);
                            await page.DisplayAlert("Error", responseObject.Message, "OK");
                        }
                        else if (!responseObject.IsGood && !callUri.Contains("FuelCost/ValidateOdo"))
                        {
                            // A failed reply from FuelCost/ValidateOdo gets no alert here, which
                            // leaves its message to the caller. A failed reply from
                            // public/UpdateProcess gets its own alert title.
                            DependencyService.Get<IAudio>().PlayAudioFile("error.mp3");
                            await page.DisplayAlert(callUri.Contains("public/UpdateProcess") ? "MiteRen Error" : "Error", responseObject.Message, "OK");
                        }
                    }

                    UserDialogs.Instance.HideLoading();
                    // The raw reply string is returned rather than the parsed object, also when
                    // IsGood is false, so callers deserialize it themselves.
                    return content;
                }
            }
            catch (HttpRequestException httpEx)
            {
                string x = httpEx.Message;

                DependencyService.Get<IAudio>().PlayAudioFile("error.mp3");
                // Only the part before the query string goes into the alert. For example,
                // api/Job/List?id=5 is shown as api/Job/List.
                if (page != null)
                    await page.DisplayAlert("No internet", "Unable connect to internet.\nURL: " + callUri.Split('?')[0], "OK");

                UserDialogs.Instance.HideLoading();

                return "{\"IsGood\":false,\"Message\":\"No Internet.\",\"Result\":null}";
            }
            catch (TimeoutException toEx)
            {
                DependencyService.Get<IAudio>().PlayAudioFile("error.mp3");
                if (page != null)
                    await page.DisplayAlert("Timeout", "Task was cancelled due to request timeout", "OK");

                UserDialogs.Instance.HideLoading();

                return "{\"IsGood\":false,\"Message\":\"Connection Timeout.\",\"Result\":null}";
            }
            catch (Exception ex)
            {
                DependencyService.Get<IAudio>().PlayAudioFile("error.mp3");
                if (page != null)
                    await page.DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");

                UserDialogs.Instance.HideLoading();

                return "{\"IsGood\":false,\"Message\":\"General Exception.\",\"Result\":null}";
            }

            UserDialogs.Instance.HideLoading();
            return null;
        }

        public async Task StoreImages(string id, ContentPage contentPage, string imageType)
        {
            try
            {
                // The camera availability checks below are read only after Initialize has
                // completed.
                await CrossMedia.Current.Initialize();

                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    await contentPage.DisplayAlert("No Camera", "No camera available", "OK");
                    return;
                }

                var file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                {
                    Directory = "App_Image"
                });

                // A null file means no photo came back, as when the user cancels the camera, and
                // nothing is saved.
                if (file == null)
                    return;

                // A new photo for the signed-in driver's own id replaces the stored one, so the
                // old record is deleted first. Photos for any other id add a new record each time.
                if(id == Settings.SessionUserItem.DriverId)
                    App.Database.DeleteUserImage(Settings.SessionUserItem.DriverId);

                AppImage appImage = new AppImage();

                appImage.id = id;
                appImage.photoFileLocation = file.Path;
                appImage.Uploaded = false;

                string fileName = HelperUtil.GetPhotoFileName(appImage.photoFileLocation);
                appImage.photoFileName = fileName;
                appImage.type = imageType;

                byte[] resizedImageArray;
                byte[] imageArray = null;

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    //Copy stream into MemoryStream object
                    file.GetStream().CopyTo(memoryStream);
                    //Clear resources taken by image, including the stream.
                    file.Dispose();
                    imageArray = memoryStream.ToArray();
                }

                // Photos of the signed-in driver are resized to 720 by 1080, except when the
                // runtime platform is iOS, where the bytes are kept as taken. Every other photo is
                // resized to 256 by 256.
                if(id == Settings.SessionUserItem.DriverId)
                {
                    if (Device.RuntimePlatform != Device.iOS)
                        resizedImageArray = DependencyService.Get<IThumbnailHelper>().ResizeImage(imageArray, 720, 1080, 100);
                    else
                        resizedImageArray = imageArray;
                }
                else
                {
                    resizedImageArray = DependencyService.Get<IThumbnailHelper>().ResizeImage(imageArray, 256, 256, 100);
                }


                // The thumbnail folder is derived from the photo's path and created when it is
                // absent. The resized bytes are then written there under the same file name as the
                // photo.
                string pictureThumbnailFolder = HelperUtil.GetThumbnailFolder(appImage.photoFileLocation);

                if (!Directory.Exists(pictureThumbnailFolder))
                {
                    Directory.CreateDirectory(pictureThumbnailFolder);
                }

                appImage.photoThumbnailFileLocation = Path.Combine(pictureThumbnailFolder, fileName);
                File.WriteAllBytes(appImage.photoThumbnailFileLocation, resizedImageArray);

                // The record keeps both the thumbnail path and the resized bytes, and Uploaded is
                // left false.
                appImage.imageData = resizedImageArray;

                App.Database.SaveRecordImageAsync(appImage);

            }
            catch(Exception ex)
            {
                // Any failure, including one while resizing or writing the file, ends in an alert
                // showing the exception message. By then the photo may already be on disk.
                await contentPage.DisplayAlert("Reminder", ex.Message, "OK");
            }
        }

        public async Task AttachPhoto(string id, ContentPage contentPage, string imageType)
        {
            try
            {
                // No picking happens here. A pickMultipleImage message carrying the id and the
                // image type is sent from the page, and whatever subscribes to that message does
                // the work. The method completes as soon as the send returns.
                MessagingCenter.Send(contentPage, "pickMultipleImage", new string[] { id, imageType });
            }
            catch (Exception ex)
            {
                await contentPage.DisplayAlert("Error", ex.Message, "OK");
            }
        }

        public async Task StoreSignature(string id, Stream signature, ContentPage contentPage)
        {
            try
            {
                byte[] imageArray;

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    //Copy stream into MemoryStream object
                    signature.CopyTo(memoryStream);
                    //Clear resources taken by image, including the stream.
                    signature.Dispose();
                    imageArray = memoryStream.ToArray();
                }

                AppImage appImage = new AppImage();

                appImage.id = id;
                // A signature exists only as bytes in the record. Its location fields are empty
                // and scaleResolution is zero.
                appImage.imageData = imageArray;
                appImage.photoFileLocation = "";
                string dateAndTime = System.DateTime.Now.ToString("yyyyMMdd_HHmmss");
                // The file name is built from local time, formatted as year, month, day, an
                // underscore, then hour, minute and second.
                appImage.photoFileName = "SIGN_" + dateAndTime + ".png";
                appImage.photoThumbnailFileLocation = "";
                appImage.photoScaledFileLocation = "";
                appImage.scaleResolution = 0;
                appImage.Uploaded = false;
                appImage.type = "signature";

                App.Database.SaveRecordImageAsync(appImage);
            }
            catch
            {
                // Any failure, such as a null stream, is reported as a request to sign rather than
                // as the error itself.
                await contentPage.DisplayAlert("Reminder", "Please sign the job.", "OK");
            }
        }

        public void NewJobNotification(ContentPage page)
        {
            try
            {
                toolbarPage = page;

                ToastConfig toastConfig = new ToastConfig("New job available in the job list.");
                // The toast stays for 6000 milliseconds at the bottom of the screen.
                toastConfig.SetDuration(6000);
                toastConfig.SetPosition(ToastPosition.Bottom);
                toastConfig.SetBackgroundColor(System.Drawing.Color.FromArgb(12, 131, 193));
                UserDialogs.Instance.Toast(toastConfig);

                // After the toast, the page's toolbar is replaced by the single plus button.
                CreateToolBarItem(page);
            }
            catch
            {
                // If the failure came before toolbarPage was assigned, toolbarPage may still be null or point
                // to an earlier page.
                toolbarPage.DisplayAlert("Error", "Notification error", "OK");
            }
        }

        public void CreateToolBarItem(ContentPage contentPage)
        {
            toolbarPage = contentPage;

            // Clearing first makes the count check below always true. Any earlier toolbar items
            // are dropped, exactly one plus button remains, and repeated calls do not stack
            // buttons.
            contentPage.ToolbarItems.Clear();

            if (contentPage.ToolbarItems.Count == 0)
            {
                var toolbarItem = new ToolbarItem
                {
                    Icon = "plus.png",
                    Priority = 0,
                    Order = ToolbarItemOrder.Primary
                };
                // Clicks go to Item_Clicked, which navigates from toolbarPage rather than from the
                // page the button sits on.
                toolbarItem.Clicked += Item_Clicked;

                contentPage.ToolbarItems.Add(toolbarItem);
            }
        }

        /// <summary>
        /// The handler is async void, as event handlers must return void. It navigates only when
        /// Settings.App contains Trucking; otherwise a click does nothing.
        /// </summary>
        public async void Item_Clicked(object sender, EventArgs e)
        {
            if(EvnoTro.Ultis.Settings.App.Contains("Trucking"))
                await toolbarPage.Navigation.PushAsync(new TransportScreen.NewMasterJob());
        }


        public void GetFireBaseID()
        {
            try
            {
                // A stored ID of firebase, or an empty one, is treated as missing and a new ID is
                // requested. Any other value is kept.
                if (Settings.FireID.Equals("firebase") || string.IsNullOrEmpty(Settings.FireID))
                {

                    // The ID is stored when the callback runs, which may be after this method
                    // returns.
                    OneSignal.Current.IdsAvailable((playerID, pushToken) =>
                    {
                        Settings.FireID = playerID;
                    });
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// A call with no printer yet connects to the fixed MAC address and keeps the connection.
        /// Later calls reuse the printer without checking the connection.
        /// </summary>
        public void BluetoothPrinting(String filePath, Xamarin.Forms.Page page)
        {
            try
            {
                if (bluetoothPrinter == null)
                {
                    // The address is fixed here, whereas ConnectPrinter takes the address as an
                    // argument.
                    bluetoothConnection = new BluetoothConnection("AC:3F:A4:C8:9C:6D");

                    bluetoothConnection.Open();

                    bluetoothPrinter = ZebraPrinterFactory.GetInstance(bluetoothConnection);

                    // The image is printed from the file path with both offsets at zero.
                    bluetoothPrinter.PrintImage(filePath, 0, 0);
                }
                else
                    bluetoothPrinter.PrintImage(filePath, 0, 0);
            }
            catch (Exception ex)
            {
                // The same alert covers a failure while connecting and a failure while printing,
                // and it is not awaited.
                page.DisplayAlert("Error", "Please check your printer.", "OK");
            }
        }

        public async void ConnectPrinter(string macAddress, Page page)
        {
            string e = "Bluetooth," + macAddress;
            try
            {
                // Later prints go to the printer connected here.
                bluetoothConnection = new BluetoothConnection(macAddress);
                bluetoothConnection.Open();
                bluetoothPrinter = ZebraPrinterFactory.GetInstance(bluetoothConnection);
            }
            catch (Exception ex)
            {
                // If opening the connection or getting the printer fails, bluetoothPrinter keeps
                // its earlier value. Later prints then go to the printer connected before, or
                // BluetoothPrinting connects to its fixed address when there was none.
                await page.DisplayAlert("Error", "Please check your printer.", "OK");
            }
        }

        public async Task<bool> HandlePermission(Permission pluginPermission1, Permission pluginPermission2)
        {
            try
            {
                // Passing Permission.Unknown for either argument switches to the single path,
                // which checks only pluginPermission1. For example, Camera with Unknown checks and
                // requests only Camera.
                if (pluginPermission1 != Permission.Unknown && pluginPermission2 != Permission.Unknown)
                {
                    bool firstPermissionStatus = false;
                    bool secondPermissionStatus = false;

                    if (await CrossPermissions.Current.CheckPermissionStatusAsync(pluginPermission1) == PermissionStatus.Granted)
                    {
                        firstPermissionStatus = true;
                    }

                    if (await CrossPermissions.Current.CheckPermissionStatusAsync(pluginPermission2) == PermissionStatus.Granted)
                    {
                        secondPermissionStatus = true;
                    }

                    if (firstPermissionStatus && secondPermissionStatus)
                    {
                        return true;
                    }
                    else
                    {
                        // Both permissions are requested in one call, even when one of them is
                        // already granted. The result is true only if a fresh check after the
                        // request finds both granted.
                        await CrossPermissions.Current.RequestPermissionsAsync(new[] { pluginPermission1, pluginPermission2});

                        if (CrossPermissions.Current.CheckPermissionStatusAsync(pluginPermission1).Result == PermissionStatus.Granted
                            && CrossPermissions.Current.CheckPermissionStatusAsync(pluginPermission2).Result == PermissionStatus.Granted)
                        {
                            return true;
                        }


                        return false;
                    }
                }
                else
                {
                    if (await CrossPermissions.Current.CheckPermissionStatusAsync(pluginPermission1) == PermissionStatus.Granted)
                    {
                        return true;
                    }
                    else
                    {
                        await CrossPermissions.Current.RequestPermissionsAsync(new[] { pluginPermission1 });

                        if (CrossPermissions.Current.CheckPermissionStatusAsync(pluginPermission1).Result == PermissionStatus.Granted)
                        {
                            return true;
                        }

                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including one raised during the request, gives false.
                return false;
            }
        }

        public async Task<bool> CheckLocationPermissionAtMainMenu(Page page)
        {
            try
            {
                // This method only checks the permission and never requests it. When it is not
                // granted, the user is told and sent to the app's system settings, and false is
                // returned without waiting for the user's choice.
                if (await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location) == PermissionStatus.Granted)
                {
                    return true;
                }
                else
                {
                    await page.DisplayAlert("Error", "Please grant the location permission manually in setting page.", "OK");
                    // The package: URI makes the settings screen open the details page of this
                    // app's own package.
                    Xamarin.Forms.Forms.Context.StartActivity(new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings, Android.Net.Uri.Parse("package:" + Android.App.Application.Context.PackageName)));
                    return false;
                }
            }
            catch (Exception e)
            {
                await page.DisplayAlert("Error", e.Message, "OK");

                return false;
            }
        }

        public async Task<bool> ValidateGPSAtConfirm(Page page)
        {
            try
            {
                var myLocator = CrossGeolocator.Current;

                // The position is read before the GPS-enabled check, and a result of exactly 0,0
                // is taken as a failed fix.
                string location = ControllerUtil.getPositionAsync(false);

                // A missing or disabled locator is reported first, even when a position was read.
                // A 0,0 result gives the connection message only when location is enabled.
                if (myLocator == null || !myLocator.IsGeolocationEnabled)
                {
                    await page.DisplayAlert("Error", "Please enable GPS or Location Service.", "OK");
                    return false;
                }
                else if (location == "0,0")
                {
                    await page.DisplayAlert("Error", "Failed to connect GPS, please try again.", "OK");
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                await page.DisplayAlert("Error", e.Message, "OK");

                return false;
            }
        }

        public void OpenSettingPage()
        {
        }
    }
}
