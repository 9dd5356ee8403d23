/*
 * Records serial numbers for one pallet during tally-in, up to the pallet's remaining quantity. A
 * serial reaches AddSerial from the camera scanner, from a multi-character change in an empty
 * entry, or when the entry loses focus. Each one is posted with the pallet, and only a good reply
 * adds it to the on-screen history and clears the entry. The first good reply also sends a
 * "DoneScanSerialNo" message, once per page. Leaving with fewer serials than remain asks first.
 */
using EvnoTro.Models;
using EvnoTro.Models.Warehouse;
using EvnoTro.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;
using Device = Xamarin.Forms.Device;

namespace EvnoTro.WMS_Screen
{
	public partial class SerialNo : ContentPage
	{
		private bool previousPageIsClear = false;
		private ObservableCollection<string> serialNoList = new ObservableCollection<string>();
		/// <summary>
		/// Set when the scanner writes the entry, so the TextChanged that follows skips adding the
		/// same serial and clears the flag.
		/// </summary>
		private bool useCamera = false;
		/// <summary>
		/// Serials still to record, e.g. a pallet Qty of 10 with 3 already recorded gives 7.
		/// </summary>
		private int remainingSerialCount = 0;
		public clsPallet publicPallet = new clsPallet();

		public SerialNo(string tallyInNo, clsPallet plt, int serialCount = 0)
		{
			InitializeComponent();

			this.Title = "Tally In #" + tallyInNo;
			Label lbPltId = new Label() { Text = "Pallet Id: " + plt.Id };
			Label lbSku = new Label() { Text = "SKU: " + plt.ProductCode };
			serialNoDesc.Children.Add(lbPltId);
			serialNoDesc.Children.Add(lbSku);

			publicPallet = plt;
			remainingSerialCount = plt.Qty - serialCount;
		}

		protected override async void OnAppearing()
		{
			base.OnAppearing();

			// Runs on each appearance, including return from the scanner page, so focus goes back
			// to the entry after the wait.
			await Task.Delay(1000);
			serialNoEntry.Focus();
		}

		private async void ScanSerialNo(object sender, EventArgs e)
		{
			try
			{
				var scanPage = new ZXingScannerPage();

				await Navigation.PushAsync(scanPage);

				// The handler is attached after the push; a result is handled only once the
				// scanner page is already on screen. The first result stops analysis, so one code
				// pops the scanner and adds its serial once.
				scanPage.OnScanResult += (result) =>
				{
					scanPage.IsAnalyzing = false;
					Device.BeginInvokeOnMainThread(async () =>
					{
						await Navigation.PopAsync();

						if (!string.IsNullOrEmpty(result.Text) && result.Text.Length <= 50)
						{
							useCamera = true;
							serialNoEntry.Text = result.Text.ToUpper();
							AddSerial(serialNoEntry.Text.Replace("*", string.Empty));
						}
						else
						{
							await DisplayAlert("Error", "Serial No. should not more than 50 characters.", "OK");
						}
					});
				};
			}
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
			}
		}

		void Handle_Completed(object sender, System.EventArgs e)
		{

		}

		private async void AddSerial(string serialNo)
		{
			try
			{
				// The effective limit is the smaller of 26 and remainingSerialCount: the outer
				// check lets a 26th serial in when 25 are listed, and the inner one stops at the
				// remaining count.
				if (serialNoList.Count <= 25)
				{
					if (serialNoList.Count < remainingSerialCount)
					{
						var responseStr = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, publicPallet, Ultis.Settings.SessionBaseURI, ControllerUtil.postAddSerialNo(serialNo), this);
						var response = JsonConvert.DeserializeObject<clsResponse>(responseStr);

						if (response.IsGood)
						{
							DataTemplate template = new DataTemplate(typeof(TextCell));
							template.SetBinding(TextCell.TextProperty, ".");
							template.SetValue(TextCell.TextColorProperty, Color.Black);
							serialNoHistory.ItemTemplate = template;

							serialNoList.Add(serialNo);
							serialNoHistory.ItemsSource = serialNoList;

							// Clearing the entry raises TextChanged with a non-empty old value, so
							// it adds nothing and the next serial starts from an empty entry.
							serialNoEntry.Text = string.Empty;

							serialNoEntry.Focus();

							if (!previousPageIsClear)
							{
								previousPageIsClear = true;
								MessagingCenter.Send<string>("Done", "DoneScanSerialNo");
							}
						}
					}
					else
					{
						await DisplayAlert("Error", "You have reached the maximum number of serial no.", "OK");
					}
				}
				else
				{
					await DisplayAlert("Error", "You have reached the maximum number of serial no.", "OK");
				}
			}
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
			}
		}

		private async void Handle_Unfocused(object sender, FocusEventArgs e)
		{
			try
			{
				if (!string.IsNullOrEmpty(serialNoEntry.Text))
				{
					AddSerial(serialNoEntry.Text.Replace("*", string.Empty));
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
				if (!useCamera)
				{
					// Only a change from empty straight to two or more characters, as a scanner or
					// paste gives, adds a serial; typed text grows one character at a time and is
					// added when the entry loses focus.
					if (string.IsNullOrEmpty(e.OldTextValue) && e.NewTextValue.Length > 1)
					{
						AddSerial(e.NewTextValue.Replace("*", string.Empty));
					}
				}
				else
				{
					useCamera = false;
				}
			}
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
			}
		}

		protected override bool OnBackButtonPressed()
		{
			// Returning true keeps the page open while the question is asked; answering No pops
			// it, and once all remaining serials are listed the back press proceeds normally.
			if (serialNoList.Count < remainingSerialCount)
			{
				Device.BeginInvokeOnMainThread(async () =>
				{
					bool result = await DisplayAlert("", "Do you have another Serial No. to scan?", "Yes", "No");
					if (result == false)
						await Navigation.PopAsync();
				});
				return true;
			}
            else
            {
				return false;
			}
		}
	}
}
