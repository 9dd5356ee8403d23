/*
 * Lets a haulage user log a support event: they pick a support code, enter a container number in
 * two fields, add a remark and send it to the server. The constructor loads support codes, whose
 * display values fill the combo box while their keys stay in a parallel list that the selection
 * handler reads by index. Confirm checks the container check digit according to a setting, then
 * CallWebService asks about GPS and photos before FinalConfirm saves the record. Photos come from
 * the camera or the gallery and are reloaded from the local database into a three-per-row
 * thumbnail grid, each opening a viewer on tap.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PCLStorage;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;

using Xamarin.Forms;
using Syncfusion.XForms.ComboBox;
using Plugin.Permissions.Abstractions;


namespace EvnoTro.HaulageScreen
{
    public partial class HaulageSupport : ContentPage
    {

        /// <summary>
        /// Display values shown in the combo box, added in the same order as itemList so an index
        /// in one matches the other.
        /// </summary>
        private List<string> supportCodeList = new List<string>();
        /// <summary>
        /// Key/value pairs from the support-code reply; the key of the selected pair is what gets
        /// saved.
        /// </summary>
        private List<clsKeyValue> itemList = new List<clsKeyValue>();
        private long eventRecordID;
        /// <summary>
        /// Key of the selected support code sent with the save request; stays empty until a
        /// selection is made.
        /// </summary>
        private string publicSupportCode = "";

        private List<AppImage> images = new List<AppImage>();
        /// <summary>
        /// A third of the screen width, used both as the thumbnail height and as the image grid row
        /// height.
        /// </summary>
        private double imageWidth;

        /// <summary>
        /// Turned off while the camera is open so that OnAppearing, which fires again when the
        /// camera returns, does not redraw the grid before the new photo is stored.
        /// </summary>
        private bool showAttachedPhoto = true;

        public HaulageSupport()
        {
            InitializeComponent();

            // Runs without being awaited, so the page can appear before the combo box is filled.
            GetHaulageSupportCode();

			var layout = new StackLayout { };
			layout.Children.Add(new Label { Text = "Support", FontSize=15, TextColor = Color.White });
			layout.Children.Add(new Label { Text = Settings.SubTitle, FontSize=10, TextColor = Color.White });

			imageWidth = App.DisplayScreenWidth / 3;
            imageGridRow.Height = imageWidth;

			NavigationPage.SetTitleView(this, layout);
        }

		protected override void OnAppearing()
		{
			base.OnAppearing();

            if (showAttachedPhoto)
            {
                // Reloads thumbnails each time the page shows, including after returning from the
                // gallery or the image viewer.
                DisplayImage();
            }

			MessagingCenter.Unsubscribe<App>(Application.Current, "Testing");
		}

        private async void GetHaulageSupportCode()
        {
            try
            {
                string response = await DependencyService.Get<CommonFunctionInterface>().
                    CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getHaulageSupportCodeURL(), this);

                // The response is deserialized before the null test; a null response therefore fails
                // inside JsonConvert and, like a reply without a "Result" array, is shown as an error.
                clsResponse result = JsonConvert.DeserializeObject<clsResponse>(response);

                if(response != null && result.IsGood)
                {
                    // Only the "Result" array is read here; its Value strings become the visible
                    // choices.
                    itemList = JObject.Parse(response)["Result"].ToObject<List<clsKeyValue>>();
                    foreach(clsKeyValue item in itemList)
                    {
                        supportCodeList.Add(item.Value);
                    }
                    supportCodeComboBox.ComboBoxSource = supportCodeList;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        // Entry focus next
        public void ContainerPrefix(object sender, TextChangedEventArgs e)
        {
            // Assigning Text raises TextChanged again, but the second pass finds the text already
            // upper case. For example, typing "abcd" becomes "ABCD" and focus moves to the number
            // field.
            contPrefix.Text = contPrefix.Text.ToUpper();
            if (contPrefix.Text.Length == 4)
            {
                contNumber.Focus();
            }
        }

        public void ContainerNumber(object sender, TextChangedEventArgs e)
        {
            // Four prefix letters plus seven digits make the eleven characters passed to
            // CheckContainerDigit.
            if (contNumber.Text.Length == 7)
            {
				contNumber.Unfocus();
            }
        }

        private void HandleSelection_Changed(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            // Maps the combo box position back to itemList. For example, index 2 takes the key of
            // the third pair. An index of -1 or past the end leaves publicSupportCode unchanged.
            int selectedIndex = supportCodeComboBox.SelectedIndex;
            int i = 0;
            foreach(clsKeyValue item in itemList)
            {
                if (i == selectedIndex)
                {
                    publicSupportCode = item.Key;
                    break;
                }                    
                i++;
            }
        }

        public async void Confirm(object sender, EventArgs e)
        {
			try {
				clsCommonFunc function = new clsCommonFunc();
				// All three inputs are required before the check digit is looked at.
				if (!string.IsNullOrEmpty(contPrefix.Text) && 
					!string.IsNullOrEmpty(contNumber.Text) &&
                    supportCodeComboBox.SelectedIndex >= 0)
				{
					// A valid check digit always proceeds. On a failed check, HLGContainerNoCheck
					// decides: "NoChecking" proceeds, "Allow" asks, and "Block" refuses. Any other
					// value sends nothing and leaves the fields as they are.
					if (function.CheckContainerDigit(contPrefix.Text + contNumber.Text))
					{
						CallWebService();
					}
					else
					{
						if (Settings.HLGContainerNoCheck == "NoChecking")
						{
							CallWebService();
						}
						else if (Settings.HLGContainerNoCheck == "Allow")
						{
							if (await DisplayAlert("Error", "Invalid container check digit, continue?", "Yes", "No") == true)
							{
								CallWebService();
							}
							else
							{
								// Declining clears both container fields so the number has to be
								// typed again.
								contNumber.Text = string.Empty;
								contPrefix.Text = string.Empty;
							}
						}
						else if (Settings.HLGContainerNoCheck == "Block")
						{
							await DisplayAlert("Error", "Invalid container check digit!", "OK");
							contNumber.Text = string.Empty;
							contPrefix.Text = string.Empty;
						}
					}
				}
				else
				{
                    string message = Settings.Language.Equals("English") ? "Please fill in all the field." : "Sila isi semua data yang diperlukan.";
                    await DisplayAlert("Error", message, "OK");
				}
			} catch (Exception ex) {
				await DisplayAlert ("Error", ex.Message, "OK");
			}
        }

        private async void CallWebService()
        {
            // GPS is validated only for users whose session says GetGPS. When validation fails,
            // the photo question is never asked.
            if (Settings.SessionUserItem.GetGPS)
            {
                if (await DependencyService.Get<CommonFunctionInterface>().ValidateGPSAtConfirm(this))
                {
                    // The record is saved only on "Yes"; "No" leaves the form as entered so photos
                    // can still be taken.
                    var answer = await DisplayAlert("", "Have you capture all the photo of this job?", "Yes", "No");
                    if (answer)
                    {
                        FinalConfirm();
                    }
                }
            }
            else
            {
                var answer = await DisplayAlert("", "Have you capture all the photo of this job?", "Yes", "No");
                if (answer)
                {
                    FinalConfirm();
                }
            }
        }

        private async void FinalConfirm()
        {
            try
            {
                // Trimmed parts are joined, so stray spaces around either field do not reach the
                // server.
                string container = contPrefix.Text.Trim() + contNumber.Text.Trim();
                string remark = "";
                if (!string.IsNullOrEmpty(remarkEditor.Text))
                {
                    remark = remarkEditor.Text;
                }


				string response = await DependencyService.Get<CommonFunctionInterface>().
					CallWebService(ControllerUtil.SERVICE_GET, null, EvnoTro.Ultis.Settings.SessionBaseURI,
                                   ControllerUtil.getSaveHaulageSupportURL(container, publicSupportCode, remark), this);

				clsResponse result = JsonConvert.DeserializeObject<clsResponse>(response);

				if (response != null && result.IsGood)
				{
                    // The server's Result is the new event record ID. It is stored in settings
                    // before the background timer starts.
                    long recordID = result.Result;
                    Settings.SupportEventRecordID = recordID.ToString();
                    BackgroundTask.StartTimer();

                    // Clears the thumbnails shown on screen once the record has been created.
                    images.Clear();
                    imageGrid.Children.Clear();

					// A zero ID only raises a warning; the success message and form reset still
					// follow.
					if (recordID == 0)
					{
						await DisplayAlert("Error", "You are getting 0 EventRecordId.", "OK");
					}

					string message = Settings.Language.Equals("English") ? "Record created successfully." : "Rekod telah ditambah.";
					await DisplayAlert(Settings.Language.Equals("English") ? "Success" : "Berjaya", message, "OK");
                    contNumber.Text = string.Empty;
					contPrefix.Text = string.Empty;
                    remarkEditor.Text = string.Empty;
                    // Focus returns to the prefix so the next container can be typed straight
                    // away.
                    contPrefix.Focus();
				}
			} catch (Exception ex) {
				await DisplayAlert ("Error", ex.Message, "OK");
			}
        }

        private async void Handle_Tapped(object sender, EventArgs e)
        {
            // The tapped icon is identified by its StyleId, either "camera_icon" or
            // "attachment_icon"; any other id does nothing.
            string name = (sender as Image).StyleId;

            switch (name)
            {
                case "camera_icon":
                    {
                        try
                        {
                            if (await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Camera, Permission.Storage))
                            {
                                showAttachedPhoto = false;

                                // Images are stored under eventRecordID with the "SupportPhoto"
                                // tag, the same key DisplayImage uses to load them.
                                await DependencyService.Get<CommonFunctionInterface>().StoreImages(eventRecordID.ToString(), this, "SupportPhoto");
                                // Called directly because showAttachedPhoto kept OnAppearing from
                                // redrawing while the camera was open.
                                DisplayImage();

                                showAttachedPhoto = true;
                            }
                            else
                            {
                                if (Device.RuntimePlatform == Device.iOS)
                                {
                                    // On iOS the first refusal only records that it happened. A
                                    // later refusal sends the user to the settings page, since the
                                    // system prompt is not shown again.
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
                    }

                case "attachment_icon":
                    {
                        try
                        {
                            bool permissionStatus = false;

                            // Android asks for storage access and other platforms ask for photo
                            // library access; the second permission is unused here.
                            if (Device.RuntimePlatform == Device.Android)
                                permissionStatus = await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Storage, Permission.Unknown);
                            else
                                permissionStatus = await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Photos, Permission.Unknown);
                            
                            if (permissionStatus)
                            {
                                // Left on so that OnAppearing reloads the grid when the gallery
                                // returns.
                                showAttachedPhoto = true;

                                await DependencyService.Get<CommonFunctionInterface>()
                                    .AttachPhoto(eventRecordID.ToString(), this, "SupportPhoto");

                                // One-shot listener: it unsubscribes after the first "showPhoto"
                                // message of any value. It redraws only for "Support" on iOS,
                                // where the gallery result may arrive after OnAppearing has
                                // already run.
                                MessagingCenter.Subscribe<string>(this, "showPhoto", (sender1) =>
                                {
                                    if (sender1 == "Support")
                                    {
                                        if (Device.RuntimePlatform == Device.iOS)
                                        {
                                            DisplayImage();
                                        }
                                    }

                                    MessagingCenter.Unsubscribe<string>(this, "showPhoto");
                                });
                            }
                            else
                            {
                                if (Device.RuntimePlatform == Device.iOS)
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
                    }
            }
        }

        public async void DisplayImage()
        {
            try
            {
                // Both the list and the grid are emptied first so that AddThumbnailToImageGrid
                // places the first image at row 0, column 0.
                images.Clear();
                imageGrid.Children.Clear();

                // The list is reloaded from the database rather than added to, so calling this
                // again after a capture or attach shows this page's pending images without duplicates.
                images = App.Database.GetRecordImagesAsync(eventRecordID.ToString(), false);
                foreach (AppImage appImage in images)
                {
                    using Stream fileStream = await (await FileSystem.Current
                                    .GetFileFromPathAsync(appImage.photoFileLocation))
                                    .OpenAsync(PCLStorage.FileAccess.Read);

                    var image = new Xamarin.Forms.Image();

                    // The file is copied into a byte array because its stream is disposed at the
                    // end of each iteration. The ImageSource factory can then build a fresh
                    // MemoryStream every time it is asked.
                    byte[] imageByte;
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        // Rewinds the stream in case it was not opened at its start.
                        fileStream.Position = 0;
                        fileStream.CopyTo(memoryStream);
                        imageByte = memoryStream.ToArray();
                    }

                    image.Source = ImageSource.FromStream(() => new MemoryStream(imageByte));

                    AddThumbnailToImageGrid(image, appImage);
                }
            } 
            catch (Exception e)
            {
				// An error on any one file stops the loop, so later images are not shown.
				await DisplayAlert("Error", e.Message, "OK");
            }
        }

        private void AddThumbnailToImageGrid(Image image, AppImage appImage)
        {
            // The height matches the grid row height, and AspectFill crops each photo to fill its
            // cell.
            image.HeightRequest = imageWidth;
            image.HorizontalOptions = LayoutOptions.FillAndExpand;
            image.VerticalOptions = LayoutOptions.FillAndExpand;
            image.Aspect = Aspect.AspectFill;

            var tapGestureRecognizer = new TapGestureRecognizer();
            // The AppImage travels as the command parameter and is read back in the handler to
            // open that image in the viewer.
            tapGestureRecognizer.CommandParameter = appImage;
            tapGestureRecognizer.Tapped += async (s, e) => {
                await Navigation.PushAsync(new ImageViewer((AppImage)((TappedEventArgs)e).Parameter));
            };

            image.GestureRecognizers.Add(tapGestureRecognizer);

            int totalChildren = imageGrid.Children.Count();
            int totalColumn = imageGrid.ColumnDefinitions.Count();
            // The next slot is derived from how many thumbnails exist. With three columns and four
            // children, rowIndex = 4 / 3 = 1 and columnIndex = 4 - 3 = 1, so the fifth image goes
            // in row 1, column 1.
            int rowIndex = totalChildren / totalColumn;
            int columnIndex = totalChildren - (rowIndex * totalColumn);

            // Rows beyond those declared in the grid are added automatically by the Grid layout.
            imageGrid.Children.Add(image, columnIndex, rowIndex);
        }
    }
}
