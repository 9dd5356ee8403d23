/*
 * Shows a gate pass record for vehicle in/out checking, and lets the user mark up to two
 * containers as OK or Wrong, capture or attach photos, and confirm the pass to the server. The
 * constructor builds the header and detail labels, then PageContent adds one row of paired check
 * boxes per container and raises containerCount. SfCheckBox_StateChanged keeps each pair mutually
 * exclusive. IconTapped reads those boxes and containerCount when confirming. Photos are stored
 * under the record Id with the "NormalImage" tag, and DisplayImage reloads them into thumbnails
 * placed by AddThumbnailToImageGrid.
 */
namespace EvnoTro.Yard
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using EvnoTro;
	using EvnoTro.Models;
	using EvnoTro.Ultis;
	using EvnoTro.Utils;
	using Newtonsoft.Json;
	using PCLStorage;
	using Plugin.Permissions.Abstractions;
	using Syncfusion.Data;
	using Syncfusion.SfDataGrid.XForms;
	using Syncfusion.XForms.AutoComplete;
	using Xamarin.Forms;

	public partial class InOutVehicle : ContentPage
	{
		/// <summary>
		/// Thumbnail height, set in the constructor to a third of the screen width.
		/// </summary>
		double imageWidth;
		List<DetailItems> jobDetails;
		/// <summary>
		/// The pass being shown. Its Id keys the stored photos, and it is posted back on confirm
		/// with statuses and remark filled in.
		/// </summary>
		clsGatePass currentRecord;
		List<AppImage> images = new List<AppImage>();
		List<SummaryItems> jobSummary = new List<SummaryItems>();
		/// <summary>
		/// Number of container rows built by PageContent, from 0 to 2. IconTapped uses it to decide
		/// which check box pairs must be answered.
		/// </summary>
		int containerCount;

		/// <summary>
		/// The check box pairs are fields so the state handler and the confirm step can reach them
		/// directly. StyleId is the value the handler switches on.
		/// </summary>
		Syncfusion.XForms.Buttons.SfCheckBox chkOK_1 = new Syncfusion.XForms.Buttons.SfCheckBox
		{
			Text = "OK",
			FontSize = 16,
			FontAttributes = FontAttributes.Bold,
			CheckedColor = Color.Black,
			UncheckedColor = Color.Black,
			StyleId = "chkOK_1"
		};

		Syncfusion.XForms.Buttons.SfCheckBox chkWrong_1 = new Syncfusion.XForms.Buttons.SfCheckBox
		{
			Text = "Wrong",
			FontSize = 16,
			FontAttributes = FontAttributes.Bold,
			CheckedColor = Color.Black,
			UncheckedColor = Color.Black,
			StyleId = "chkWrong_1"
		};

		Syncfusion.XForms.Buttons.SfCheckBox chkOK_2 = new Syncfusion.XForms.Buttons.SfCheckBox
		{
			Text = "OK",
			FontSize = 16,
			FontAttributes = FontAttributes.Bold,
			CheckedColor = Color.Black,
			UncheckedColor = Color.Black,
			StyleId = "chkOK_2"
		};

		Syncfusion.XForms.Buttons.SfCheckBox chkWrong_2 = new Syncfusion.XForms.Buttons.SfCheckBox
		{
			Text = "Wrong",
			FontSize = 16,
			FontAttributes = FontAttributes.Bold,
			CheckedColor = Color.Black,
			UncheckedColor = Color.Black,
			StyleId = "chkWrong_2"
		};

		public InOutVehicle(string inOut,clsGatePass tappedRecord)
		{
			InitializeComponent();
			this.imageWidth = App.DisplayScreenWidth / 3;
			var headerstacklayout = new StackLayout();
			Label headerLabel = new Label
			{
				FontSize = 15,
				Text = inOut,
				TextColor = Color.White
			};
			Label subHeaderLabel = new Label
			{
				FontSize = 10,
				Text = Settings.SubTitle,
				TextColor = Color.White
			};
			headerstacklayout.Children.Add(headerLabel);
			headerstacklayout.Children.Add(subHeaderLabel);
			NavigationPage.SetTitleView(this, headerstacklayout);

			this.currentRecord = tappedRecord;

			// Each detail becomes a label. It shows "Caption: Value" when a caption exists and the
			// bare value when only a value exists. When both are empty, an empty label is still
			// added.
			foreach (clsCaptionValue item in tappedRecord.Details)
			{

				Label inputLabel = new Label();
                if (!string.IsNullOrEmpty(item.Caption))
                {
                    inputLabel.Text = item.Caption + ": " + item.Value;
                }
                else if (string.IsNullOrEmpty(item.Caption) && !string.IsNullOrEmpty(item.Value))
				{
                    inputLabel.Text = item.Value;
                }
                
				this.details.Children.Add(inputLabel);
			}

			// PageContent is async void and is not awaited, so a failure inside it shows as an
			// alert rather than as a constructor exception.
			PageContent(tappedRecord);

		}

		public async void PageContent(clsGatePass tappedRecord)
		{

			//also load the containers
			try
			{
				int jobSummaryCount = 1;
				foreach (clsCaptionValue summaryItem in tappedRecord.Summary)
				{
					// Only summary items whose caption contains "Container No" and whose value is
					// non-empty make a container row, at most two (the pass holds two statuses).
					// containerCount counts exactly these rows.
					if (summaryItem.Caption.Contains("Container No") && !string.IsNullOrEmpty(summaryItem.Value) && containerCount < 2)
					{

						StackLayout containerGridStackLayout = new StackLayout
						{
							Orientation = StackOrientation.Horizontal,
							HorizontalOptions = LayoutOptions.FillAndExpand
						};
						StackLayout containerLabelStackLayout = new StackLayout
						{
							VerticalOptions = LayoutOptions.Center,
							HorizontalOptions = LayoutOptions.StartAndExpand
						};
						Label containerLabel = new Label
						{
							Text = summaryItem.Value,
							FontAttributes = FontAttributes.Bold
						};
						containerLabelStackLayout.Children.Add(containerLabel);

						containerGridStackLayout.Children.Add(containerLabelStackLayout);

						StackLayout okCheckStackLayout = new StackLayout
						{
							HorizontalOptions = LayoutOptions.FillAndExpand
						};

						StackLayout wrongCheckStackLayout = new StackLayout
						{
							HorizontalOptions = LayoutOptions.FillAndExpand
						};

						// The first container row gets the _1 check boxes and the second row gets
						// the _2 set. jobSummaryCount is only raised on the first match.
						if (jobSummaryCount == 1)
						{
							chkOK_1.StateChanged += SfCheckBox_StateChanged;
							chkWrong_1.StateChanged += SfCheckBox_StateChanged;
							okCheckStackLayout.Children.Add(chkOK_1);
							wrongCheckStackLayout.Children.Add(chkWrong_1);
							jobSummaryCount++;
						}
						else
						{
							chkOK_2.StateChanged += SfCheckBox_StateChanged;
							chkWrong_2.StateChanged += SfCheckBox_StateChanged;
							okCheckStackLayout.Children.Add(chkOK_2);
							wrongCheckStackLayout.Children.Add(chkWrong_2);
						}

						

						containerGridStackLayout.Children.Add(okCheckStackLayout);
						containerGridStackLayout.Children.Add(wrongCheckStackLayout);

						this.containerStack.Children.Add(containerGridStackLayout);

						// Runs only when a row is added, so with no matching summary items the
						// container area is never made visible here.
						this.containerStack.IsVisible = true;

						containerCount++;
						
					}

				}

			}
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
			}

			
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			
			// Reloading on every appearance refreshes the thumbnails when the user returns from
			// another page, such as the image viewer.
			DisplayImage();

		}

		private async void SfCheckBox_StateChanged(object sender, Syncfusion.XForms.Buttons.StateChangedEventArgs e)
		{
			try
			{
				var checkBox = sender as Syncfusion.XForms.Buttons.SfCheckBox;

				// Only the box that raised the event is examined. If both boxes of its pair are
				// now checked, the partner is cleared. Clearing raises StateChanged for the
				// partner, which then finds its own partner unchecked and does nothing, so the
				// chain stops after one step. Example: with OK_1 checked, ticking Wrong_1 sets
				// OK_1 to false.
				switch (checkBox.StyleId)
				{

					case "chkOK_1":
						if (chkWrong_1.IsChecked.Value && chkOK_1.IsChecked.Value)
						{
							chkWrong_1.IsChecked = false;
						}
						break;
					case "chkWrong_1":
						if (chkOK_1.IsChecked.Value && chkWrong_1.IsChecked.Value)
						{
							chkOK_1.IsChecked = false;
						}
						break;
					case "chkOK_2":
						if (chkWrong_2.IsChecked.Value && chkOK_2.IsChecked.Value)
						{
							chkWrong_2.IsChecked = false;
						}
						break;
					case "chkWrong_2":
						// Same rule as the other cases, written as nested conditions.
						if (chkOK_2.IsChecked.Value)
						{
							if (chkWrong_2.IsChecked.Value)
							{
								chkOK_2.IsChecked = false;
							}
						}
						
						break;
				}
			}
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
			}
		}


		async void IconTapped(object sender, EventArgs e)
		{

			try
			{
				Image senderImage = sender as Image;
				var permissionStatus = false;

				switch (senderImage.StyleId)
				{
					case "camera_icon":

						// Camera and storage must both be granted. A capture is stored under the
						// record Id with the "NormalImage" tag, and the thumbnails are reloaded at
						// once.
						if (await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Camera, Permission.Storage))
						{
							await DependencyService.Get<CommonFunctionInterface>().StoreImages(this.currentRecord.Id, this, "NormalImage");
							DisplayImage();
						}
						else if (Device.RuntimePlatform == Device.iOS && (Settings.iOSCameraPermissionDeniedBefore || Settings.iOSStoragePermissionDeniedBefore))
						{
							await DisplayAlert("", "Please grant the permission manually in setting page.", "OK");
							DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
						}
						else if (Device.RuntimePlatform == Device.iOS && !Settings.iOSCameraPermissionDeniedBefore && !Settings.iOSStoragePermissionDeniedBefore)
						{
							// On iOS the first denial only records these flags. The next denial
							// takes the branch above and sends the user to the settings page.
							Settings.iOSCameraPermissionDeniedBefore = true;
							Settings.iOSStoragePermissionDeniedBefore = true;
						}

						BackgroundTask.StartTimer();

						break;

					case "attachment_icon":

						// Android asks for storage access and other platforms ask for photo
						// library access. The second permission is passed as Unknown.
						if (Device.RuntimePlatform == Device.Android)
						{
							permissionStatus = await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Storage, Permission.Unknown);
						}
						else
						{
							permissionStatus = await DependencyService.Get<CommonFunctionInterface>().HandlePermission(Permission.Photos, Permission.Unknown);
						}


						if (permissionStatus)
						{
							// Unlike the camera path, DisplayImage is not called here, so the
							// thumbnails refresh on the next OnAppearing.
							await DependencyService.Get<CommonFunctionInterface>().AttachPhoto(this.currentRecord.Id, this, "NormalImage");
						}
						else if (Device.RuntimePlatform == Device.iOS && Settings.iOSStoragePermissionDeniedBefore)
						{
							await DisplayAlert("", "Please grant the permission manually in setting page.", "OK");
							DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
						}
						else if (Device.RuntimePlatform == Device.iOS && !Settings.iOSStoragePermissionDeniedBefore)
						{
							// Same first-denial bookkeeping as the camera case, limited to the
							// storage flag.
							Settings.iOSStoragePermissionDeniedBefore = true;
						}

						BackgroundTask.StartTimer();
						break;

					case "confirm_icon":

						// Confirm is allowed when there are no containers, or when every built row
						// has OK or Wrong checked. Example: containerCount 2 with only chkOK_1
						// checked fails this test and shows the error below.
						if (containerCount == 0 || ((containerCount == 1 && (chkOK_1.IsChecked == true || chkWrong_1.IsChecked == true)) || (containerCount == 2 && (chkOK_1.IsChecked == true || chkWrong_1.IsChecked == true) && (chkOK_2.IsChecked == true || chkWrong_2.IsChecked == true))))
						{
								
							// Each status is true only when OK is checked, so Wrong gives false.
							// With no containers, neither status is set.
							if (containerCount == 1)
							{
								this.currentRecord.StatusContainerNo1 = chkOK_1.IsChecked == true ? true : false;
							}
							else if (containerCount > 1)
							{
								this.currentRecord.StatusContainerNo1 = chkOK_1.IsChecked == true ? true : false;
								this.currentRecord.StatusContainerNo2 = chkOK_2.IsChecked == true ? true : false;
							}

							this.currentRecord.Remark = remarkTextEditor.Text;

							var jsonValue = JsonConvert.SerializeObject(this.currentRecord);

							//send to API
							var postRequestResult = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET
								, this.currentRecord
								, Settings.SessionBaseURI
								, ControllerUtil.postSaveGatePassURL()
								, this
								);

							// The reply is read as a clsResponse. When IsGood is false nothing
							// changes and no message is shown, so the user can confirm again.
							var response = JsonConvert.DeserializeObject<clsResponse>(postRequestResult);

							if (response.IsGood)
							{
								// Disabling the icon after success stops the same pass from being
								// posted twice from this page.
								confirm_icon.Source = "confirmDisable.png";
								confirm_icon.IsEnabled = false;

								BackgroundTask.StartTimer();

								await DisplayAlert("Success", "Container updated.", "OK");

							}

						}
						else
						{
							await DisplayAlert("Error", "Please choose container status.", "OK");
						}

						break;

				}
			}
			catch (Exception ex)
			{
				// Here the exception type is used as the alert title.
				await DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");
			}
		
		}


		public async void DisplayImage()
		{


			try
			{

                // Clearing both the list and the grid first stops repeated calls from stacking
                // duplicate thumbnails, since placement depends on the grid's current child count.
                images.Clear();
                this.imageGrid.Children.Clear();
                images = App.Database.GetUplodedRecordImagesAsync(this.currentRecord.Id, "NormalImage");

				foreach (var Image in images)
				{

					IFile f = await FileSystem.Current.GetFileFromPathAsync(Image.photoFileLocation);
					using Stream stream = await f.OpenAsync(PCLStorage.FileAccess.Read);

					Xamarin.Forms.Image image = new Xamarin.Forms.Image();
					byte[] imageByte;
					 
					// The bytes are copied out so the file stream can be released at the end of
					// this iteration. The ImageSource factory can then build a fresh MemoryStream
					// each time it is asked.
					using (var memoryStream = new MemoryStream())
					{
						stream.Position = 0;
						stream.CopyTo(memoryStream);
						imageByte = memoryStream.ToArray();
					}

					image.Source = ImageSource.FromStream(() => new MemoryStream(imageByte));

					this.AddThumbnailToImageGrid(image, Image);
				}

			}
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
			}
		}

		void AddThumbnailToImageGrid(Image image, AppImage appImage)
		{

			// Height equals imageWidth, and AspectFill crops the picture to fill its cell.
			image.HeightRequest = this.imageWidth;
			image.HorizontalOptions = LayoutOptions.FillAndExpand;
			image.VerticalOptions = LayoutOptions.FillAndExpand;
			image.Aspect = Aspect.AspectFill;

			var tapGestureRecognizer = new TapGestureRecognizer();

			// The AppImage is carried as the command parameter and comes back through
			// TappedEventArgs to open the viewer for that photo.
			tapGestureRecognizer.CommandParameter = appImage;
			tapGestureRecognizer.Tapped += async (s, e) =>
			{
				await Navigation.PushAsync(new ImageViewer((AppImage)((TappedEventArgs)e).Parameter));
			};

			image.GestureRecognizers.Add(tapGestureRecognizer);

			var imageCount = this.imageGrid.Children.Count();
			var gridCloumnCount = this.imageGrid.ColumnDefinitions.Count();
			//implement to multiple row
			var gridRow = imageCount / gridCloumnCount;
			var gridColumn = imageCount - (gridRow * gridCloumnCount);

			this.imageGrid.Children.Add(image, gridColumn, gridRow);



		}
	}
}
