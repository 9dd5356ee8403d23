/*
 * Checks in by scanning a QR code. Button_Clicked runs PageContent, which opens the scanner once
 * camera permission is granted, requesting it first if needed. On iOS only, a user who still
 * refuses is sent to the settings page. ScanQRCode pushes a ZXing scanner page and handles its
 * first result. It splits the text on spaces, and CallWebService posts the first two parts as an
 * enterprise and entity list; the scanner page is then popped.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvnoTro.Utils;
using EvnoTro.Ultis;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EvnoTro.Models;
using System.Net.Http;
using ZXing.Net.Mobile.Forms;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;

namespace EvnoTro.HaulageScreen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckIn : ContentPage
    {
        public CheckIn()
        {
            InitializeComponent();
        }

        public async void PageContent() {

            var cameraPermission = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
            if (cameraPermission == PermissionStatus.Granted) {
                ScanQRCode();
            } else {
                await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera);
            
                var statusCheck = CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);

                if (statusCheck.Result == PermissionStatus.Granted)
                {
                    ScanQRCode();
                }
                else 
                {
                    // On other platforms a refused permission ends here without a message.
                    if (Device.RuntimePlatform == Device.iOS) { 
                        await DisplayAlert("", "Please grant the permission manually in setting page.","OK");
                        DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                    }
                }
            }
        }

        async void ScanQRCode()
        {
            // The try covers only creating and pushing the page; errors inside the scan handler
            // are not caught here.
            try
            {
                var scanPage = new ZXingScannerPage();

                await Navigation.PushAsync(scanPage);

                scanPage.OnScanResult += (result) =>
                    {
                        // The first result stops analysis, so a code held in view is handled once.
                        scanPage.IsAnalyzing = false;
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            //pass to function
                            string[] splitString = result.Text.Split(" ");

                            // Not awaited, so the scanner page closes without waiting for the
                            // check-in response. A code without a space holds no entity.
                            if (splitString.Length > 1)
                                CallWebService(splitString[0], splitString[1]);
                            else
                                await DisplayAlert("Error", "Invalid QR code.", "OK");
                            
                            // The scanner page is popped on both the valid and the invalid path.
                            await Navigation.PopAsync();
                        });
                    };
            }
            catch
            {
                await DisplayAlert("Error", "Scan fail.", "OK");
            }
        }

        /// <summary>
        /// The two values are posted as a two-item list, enterprise first; there is no try here, so
        /// a failing call is not reported on this page.
        /// </summary>
        async void CallWebService(string enterprise, string entity) {


            List<string> chosenData = new List<string>();
            chosenData.Add(enterprise);
            chosenData.Add(entity);

            var response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, chosenData, Settings.SessionBaseURI, ControllerUtil.postCheckInURL(), this);

            clsResponse res = JsonConvert.DeserializeObject<clsResponse>(response);
        }

        async void Button_Clicked(System.Object sender, System.EventArgs e)
        {
            PageContent();
        }
    }
}
