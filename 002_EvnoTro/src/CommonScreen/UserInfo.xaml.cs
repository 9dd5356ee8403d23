/*
 * Shows the signed-in user's cached profile rows and newest profile picture, rebuilt each time the
 * page appears. Tapping the picture asks for camera and storage permission, stores a new photo
 * under the driver id as "ProfilePicture", and redraws the page. Both paths need
 * Settings.SessionUserItem to be set.
 */
using System;
using System.IO;
using EvnoTro.Models;
using EvnoTro.Ultis;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;

namespace EvnoTro.CommonScreen
{
    /// <summary>
    /// The signed-in user's cached profile rows (the menu's "Info" entry) and profile picture; a
    /// new photo from the camera replaces the picture.
    /// </summary>
    public partial class UserInfo : ContentPage
    {
        public UserInfo()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Reloading here means rows or a picture changed on another page show on return.
            LoadUserInfo();
        }

        void LoadUserInfo()
        {
            userInfo.Children.Clear();
            foreach (SummaryItems sumrow in App.Database.GetSummarysAsync("Info", "UserInfo"))
            {
                // Only an exact empty caption selects the name style; a null caption takes the tag
                // style and shows as ": Value".
                string style = sumrow.Caption == "" ? "ProfileNameLabel" : "ProfileTagLabel";
                userInfo.Children.Add(new Label
                {
                    Style = (Style)Application.Current.Resources[style],
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = sumrow.Caption == "" ? sumrow.Value : sumrow.Caption + ": " + sumrow.Value
                });
            }
            AppImage img = App.Database.GetUserProfilePicture(Settings.SessionUserItem.DriverId);
            // Falls back to the bundled "user_icon.png" when the driver has no picture row or its
            // data is null; the lambda gives a new stream on each read.
            profilePicture.Source = img == null || img.imageData == null ? "user_icon.png" :
                ImageSource.FromStream(() => new MemoryStream(img.imageData));
        }

        async void Handle_Tapped(object sender, EventArgs e)
        {
            try
            {
                // The photo is taken only when both permissions are granted; otherwise the tap
                // does nothing.
                if (await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Camera, Permission.Storage))
                {
                    await DependencyService.Get<CommonFunctionInterface>().StoreImages(Settings.SessionUserItem.DriverId, this, "ProfilePicture");
                    LoadUserInfo();
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
