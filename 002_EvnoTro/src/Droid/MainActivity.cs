/*
 * Starts the Forms app on Android and listens for "pickMultipleImage" requests from pages. Each
 * request opens the gallery; every picked file is copied, resized, written as a thumbnail and
 * saved as an AppImage with Uploaded false, which BackgroundTask's upload loop later picks up. The
 * page is then told to refresh with "showPhoto".
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.OS;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utility;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;

namespace EvnoTro.Droid
{
    /// <summary>
    /// Screen size and orientation changes are listed, so rotating the phone does not recreate the
    /// activity and restart the app.
    /// </summary>
    [Activity(Label = "Haulage", Icon = "@mipmap/icon", Theme = "@style/MainTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Forms must be initialised before Device.Info is read below and before
            // LoadApplication.
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            App.DisplayScreenWidth = Device.Info.ScaledScreenSize.Width;

            // CommonFunctionAndroid.AttachPhoto: { id, imageType } for the page that asks.
            MessagingCenter.Subscribe<ContentPage, string[]>(this, "pickMultipleImage", (page, args) =>
                Device.BeginInvokeOnMainThread(() => PickImages(page, args[0], args[1])));

            // The subscription above is made before the app loads, so a page can request gallery
            // images as soon as it exists.
            LoadApplication(new App());
        }

        /// <summary>
        /// Opens the gallery and stores each picked picture as StoreImages stores a photo, then
        /// tells the page with "showPhoto".
        /// </summary>
        async void PickImages(ContentPage page, string id, string imageType)
        {
            try
            {
                List<MediaFile> files = await CrossMedia.Current.PickPhotosAsync();
                if (files == null)
                    return;
                foreach (MediaFile file in files)
                {
                    // Runs once per file, so picking three profile pictures leaves only the last
                    // one stored.
                    if (id == Settings.SessionUserItem.DriverId)
                        App.Database.DeleteUserImage(id);

                    AppImage appImage = new AppImage { id = id, photoFileLocation = file.Path, Uploaded = false, type = imageType };
                    appImage.photoFileName = HelperUtil.GetPhotoFileName(file.Path);
                    byte[] imageArray;
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        file.GetStream().CopyTo(memoryStream);
                        // The file is disposed only after its stream has been copied, so the bytes
                        // stay in memory.
                        file.Dispose();
                        imageArray = memoryStream.ToArray();
                    }
                    // Profile pictures are kept within 720 x 1080; any other picture is cut to 256
                    // x 256 before storage.
                    appImage.imageData = id == Settings.SessionUserItem.DriverId
                        ? DependencyService.Get<IThumbnailHelper>().ResizeImage(imageArray, 720, 1080, 100)
                        : DependencyService.Get<IThumbnailHelper>().ResizeImage(imageArray, 256, 256, 100);

                    string thumbnailFolder = HelperUtil.GetThumbnailFolder(file.Path);
                    Directory.CreateDirectory(thumbnailFolder);
                    appImage.photoThumbnailFileLocation = Path.Combine(thumbnailFolder, appImage.photoFileName);
                    // photoFileLocation still points at the original file, which the upload loop
                    // re-reads and resizes; the smaller copy is written here and kept in
                    // imageData.
                    File.WriteAllBytes(appImage.photoThumbnailFileLocation, appImage.imageData);
                    App.Database.SaveRecordImageAsync(appImage);
                }
                // Sent once after all files are stored, with the page's type name as the sender.
                MessagingCenter.Send<string>(page.GetType().Name, "showPhoto");
            }
            catch (Exception ex)
            {
                await page.DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
