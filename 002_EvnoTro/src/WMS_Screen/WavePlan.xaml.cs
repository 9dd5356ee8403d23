/*
 * Posts serial numbers against one sorting header and shows the service's reply as a card. Serials
 * arrive by typing and Return, by a scanner-style burst into an empty entry, or by the camera
 * after a permission check; each path ends in SaveSerial. SaveSerial sends the header with a
 * one-item list whose ProductCode is the serial and LoadQty is 1. On a good reply it replaces the
 * displayed result with the returned caption/value list and clears the entry. Two flags coordinate
 * the paths: skipTextChanged keeps a camera write from saving twice, and savingSerial keeps a
 * second save out while one is being posted.
 */
using EvnoTro.Models;
using EvnoTro.Models.Warehouse;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;
using Device = Xamarin.Forms.Device;

namespace EvnoTro.WMS_Screen
{
    public partial class WavePlan : ContentPage
    {
        public clsWhsHeader publicHeader = new clsWhsHeader();
        /// <summary>
        /// Holds at most one group after a good save, since it is cleared before the returned list
        /// is added.
        /// </summary>
        public ObservableCollection<List<clsCaptionValue>> SerialCollection = new ObservableCollection<List<clsCaptionValue>>();
        /// <summary>
        /// Cursor the item template uses to pick which group the next created cell shows; reset to
        /// 0 before each rebind.
        /// </summary>
        public int serialCount;
        public bool skipTextChanged;
        public bool savingSerial;

        public WavePlan(EvnoTro.Models.ListItems header)
        {
            try
            {
                publicHeader.EventRecordId = header.EventRecordId;
                publicHeader.Id = header.Id;
                publicHeader.Caption = header.Caption;
                publicHeader.Action = header.Action;
                // The title takes Summary up to its first blank line, e.g. "W12\r\n\r\nZone A"
                // gives "Sorting #W12"; a Summary with no blank line is used whole.
                Title = "Sorting #" + header.Summary.Split(new string[] { "\r\n\r\n" }, StringSplitOptions.None)[0];

                InitializeComponent();
            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ex.Message, "OK");
            }
        }

        protected async override void OnAppearing()
        {
            try
            {
                base.OnAppearing();
                SerialNoEntry.Focus();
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
                if (!string.IsNullOrEmpty(SerialNoEntry.Text))
                {
                    // The cancel button is shown only while the entry has text; clearing it hides
                    // the button again here.
                    cancel.IsVisible = true;

                    if (!skipTextChanged)
                    {
                        // Typed characters arrive one at a time and never match; only a jump from
                        // empty to two or more characters, such as a scanner burst, saves here,
                        // while typed text is saved by Return.
                        if (string.IsNullOrEmpty(e.OldTextValue) && e.NewTextValue.Length > 1)
                        {
                            SaveSerial();
                        }
                    }
                }
                else
                {
                    cancel.IsVisible = false;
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
                // Return always saves, clearing any leftover skip flag from a camera write.
                skipTextChanged = false;

                SaveSerial();
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        private void ClearEntry(object sender, EventArgs e)
        {
            SerialNoEntry.Text = "";
            SerialNoEntry.Focus();
        }

        private async void ConfirmScan(object sender, EventArgs e)
		{
			try
			{
                if (await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Camera) == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
				{
                    ScanBarCode();
                }
                else
                {
                    await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(Plugin.Permissions.Abstractions.Permission.Camera);
                    // After the request the status is checked again; when still not granted, iOS
                    // users are sent to the settings page, and other platforms get no message.
                    if (Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Camera).Result == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                    {
                        ScanBarCode();
                    }
                    else
                    {
                        if (Device.RuntimePlatform == Device.iOS)
                        {
                            await DisplayAlert("", "Please grant the permission manually in setting page.", "OK");
                            DependencyService.Get<CommonFunctionInterface>().OpenSettingPage();
                        }
                    }
                }
            }
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
			}
		}

		private async void ScanBarCode()
		{
			try
			{
                var scanPage = new ZXingScannerPage();
                await Navigation.PushAsync(scanPage);

                scanPage.OnScanResult += (result) =>
				{
					scanPage.IsAnalyzing = false;
					Device.BeginInvokeOnMainThread(async() =>
                    {
                        // Set before the entry text is written so the TextChanged it raises does
                        // not save; SaveSerial below clears the flag and posts the scanned text.
                        skipTextChanged = true;
                        await Navigation.PopAsync();
                        
                        SerialNoEntry.Text = result.Text;

                        SaveSerial();
                    });
				};
			}
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
			}
		}

		private async void SaveSerial()
		{
			try
			{
				skipTextChanged = false;
				// A serial still being saved, e.g. a scanner burst followed by Return, is not posted again.
                if (!string.IsNullOrEmpty(SerialNoEntry.Text) && !savingSerial)
				{
					var item = new clsWhsItem();
					item.ProductCode = SerialNoEntry.Text;
					item.LoadQty = 1;

					List<clsWhsItem> lst = new List<clsWhsItem>();
					lst.Add(item);
					// Items is replaced each time, so the posted header carries only the current
					// serial.
					publicHeader.Items = lst;

					savingSerial = true;
					var responseStr = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, publicHeader, Ultis.Settings.SessionBaseURI, ControllerUtil.postSaveWavePlanSerial(), this);
					// The flag is cleared as soon as the call returns, before the reply is
					// checked, so a rejected serial can be sent again.
					savingSerial = false;
					var response = JsonConvert.DeserializeObject<clsResponse>(responseStr);

					if (response.IsGood)
					{
						dynamic jsonObj = JObject.Parse(responseStr);
						List<clsCaptionValue> data = jsonObj["Result"].ToObject<List<clsCaptionValue>>();

						SerialCollection.Clear();
						SerialCollection.Add(data);

						// The cursor is reset before ItemsSource is assigned so the first created
						// cell starts from the only group.
						serialCount = 0;
						serialList.ItemsSource = SerialCollection;
                        SerialNoEntry.Text = "";
						SerialNoEntry.Focus();
					}

					// The template is set after every posting attempt, good or not; on a bad reply
					// the entry keeps its text and the list is unchanged.
					serialList.ItemTemplate = new DataTemplate(() =>
					{
						StackLayout layout = new StackLayout()
						{
							Padding = 5
						};
						// Each created cell takes the next unrendered group and advances
						// serialCount; the break limits one cell to one group. Cells created
						// again after the last group start over from the first.
						if (serialCount >= SerialCollection.Count) serialCount = 0;
						for (int i = serialCount; i < SerialCollection.Count; i++)
						{
							for (int j = 0; j < SerialCollection[i].Count; j++)
							{
								// A line reads "Caption: Value", or just the value when the
								// caption is empty.
								Label lb = new Label()
								{
									Text = !string.IsNullOrEmpty(SerialCollection[i][j].Caption) ? SerialCollection[i][j].Caption + ": " + SerialCollection[i][j].Value : SerialCollection[i][j].Value
								};
								layout.Children.Add(lb);
							}

							serialCount++;
							break;
						}

						return new ViewCell
						{
							View = new Frame()
							{
								Content = layout,
								Padding = 5,
								HasShadow = true,
								Margin = 3,
								BorderColor = Color.Black,
                            }
						};
					});
				}
			}
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
			}
		}
	}
}
