using System;
using System.IO;
using EvnoTro.Droid;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace EvnoTro
{
    public static class BackgroundTask
    {
        static bool uploading;

        /// <summary>
        /// Ends the session (every stored setting) and the app's activity: the app holds no sign-in
        /// page, so the next start signs in again.
        /// </summary>
        public static void Logout(Page page)
        {
            Preferences.Clear();
            Application.Current.Quit();
        }

        /// <summary>
        /// Uploads the photos not yet uploaded, a moment later, each against its record id
        /// (support photos against Settings.SupportEventRecordID), and marks each one sent.
        /// </summary>
        public static void StartTimer()
        {
            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                UploadImages();
                return false;
            });
        }

        static async void UploadImages()
        {
            if (uploading)
                return;
            uploading = true;
            try
            {
                foreach (AppImage image in App.Database.GetPendingRecordImages(false))
                {
                    clsFileObject file = new clsFileObject { FileName = image.photoFileName };
                    file.Content = File.Exists(image.photoFileLocation) ? DependencyService.Get<IThumbnailHelper>().ResizeImage(File.ReadAllBytes(image.photoFileLocation)) : image.imageData;
                    string recordId = image.type == "SupportPhoto" ? Settings.SupportEventRecordID : image.id;
                    string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, file, Settings.SessionBaseURI, ControllerUtil.UploadImageURL(recordId));
                    if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                    {
                        image.Uploaded = true;
                        App.Database.SaveRecordImageAsync(image);
                    }
                }
            }
            catch (Exception)
            {
            }
            uploading = false;
        }
    }
}
