/*
 * Shows one cycle-count task: the header's summary lines, then a grid of rows loaded from the web
 * service for the task's Id and count version. The version is read from the item's Name when the
 * page is built and is sent with both the row query and the done post. Tapping a row opens
 * CycleCountEntry for that row's Key, Skip opens it with an empty location, and Done closes the
 * count and returns to the previous page. Rows are reloaded each time the page appears, including
 * on return from an entry page.
 */
using EvnoTro.Models;
using EvnoTro.Models.Warehouse;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Color = System.Drawing.Color;

namespace EvnoTro.WMS_Screen
{
	public partial class CycleCountProduct : ContentPage
	{
		private EvnoTro.Models.ListItems selectedItem;
		private clsWhsHeader publicCycleCount;
		private int countVer;
		public CycleCountProduct(EvnoTro.Models.ListItems item, clsWhsHeader cycleCount)
		{
			try
			{
				InitializeComponent();

				StackLayout sl = new StackLayout();
                Label title = new Label
                {
					Text = "Cycle Count Product",
					TextColor = Color.White,
                    FontSize = 15
				};
                Label subTitle = new Label()
				{
					Text = Ultis.Settings.SubTitle,
					TextColor = Color.White,
                    FontSize = 10
                };

                sl.Children.Add(title);
                sl.Children.Add(subTitle);

                NavigationPage.SetTitleView(this, sl);

                selectedItem = item;
				publicCycleCount = cycleCount;
				// The count version is the second '/'-separated part of Name, e.g. "CC01/2" gives
				// 2; a Name without '/' throws here and the catch shows the message, leaving the
				// summary lines unbuilt.
				string[] tempArr = selectedItem.Name.Split('/');
				countVer = Convert.ToInt16(tempArr[1]);

				foreach (var summary in cycleCount.Summary)
				{
					Label lb = new Label();
					// A summary with no caption is shown as a bold line of its value alone; others
					// read "Caption: Value".
					if (string.IsNullOrEmpty(summary.Caption))
					{
						lb.Text = summary.Value;
						lb.FontAttributes = FontAttributes.Bold;
					}
					else
					{
						lb.Text = summary.Caption + ": " + summary.Value;
					}
					cycleCountDesc.Children.Add(lb);
				}
			}
			catch (Exception ex)
			{
				DisplayAlert("Error", ex.Message, "OK");
			}
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			GetData();
		}

		private async void GetData()
		{
			try
			{
				var responseStr = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Ultis.Settings.SessionBaseURI, ControllerUtil.getCycleCountProduct(selectedItem.Id, countVer), this);
				var whStatus = JsonConvert.DeserializeObject<clsResponse>(responseStr);

				if (whStatus.IsGood)
				{
					dynamic jsonObj = JObject.Parse(responseStr);
					List<clsKeyCaptionValue> data = jsonObj["Result"].ToObject<List<clsKeyCaptionValue>>();
					List<clsKeyCaptionValue> newData = new List<clsKeyCaptionValue>();
					foreach (var d in data)
					{
						// Key is put on its own line above the caption, e.g. key "A-01" and
						// caption "Shelf" show as two lines in one cell.
						d.Caption = d.Key + Environment.NewLine + d.Caption;
						newData.Add(d);
					}
					
					dataGrid.ItemsSource = null;
					dataGrid.ItemsSource = newData;
				}
			}
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
			}
		}

		private async void Handle_GridTapped(object sender, Syncfusion.SfDataGrid.XForms.GridTappedEventArgs e)
		{
			try
			{
				// The row's Key is passed to the entry page as the location to count.
				var selectedLocation = ((clsKeyCaptionValue)e.RowData).Key;

				await Navigation.PushAsync(new CycleCountEntry(selectedItem, selectedLocation));
			}
			catch (Exception ex)
			{
				await DisplayAlert("error", ex.Message, "OK");
			}
		}

		private async void button_Clicked(object sender, EventArgs e)
		{
			try
			{
				// StyleId tells the buttons apart; an id other than the two below does nothing.
				var senderBtn = (sender as Syncfusion.XForms.Buttons.SfButton).StyleId;

				switch (senderBtn)
				{
					case "btnDone":
						{
							var responseStr = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, null, Ultis.Settings.SessionBaseURI, ControllerUtil.postDoneCycleCountProduct(selectedItem.Id, countVer), this);
							var whStatus = JsonConvert.DeserializeObject<clsResponse>(responseStr);

							// When the post is not good, no message is shown and the page stays
							// open.
							if (whStatus.IsGood)
							{
								await DisplayAlert("Success", "Cycle Count done.", "OK");

								await Navigation.PopAsync();
							}
							break;
						}
					case "btnSkip":
						{
							await Navigation.PushAsync(new CycleCountEntry(selectedItem, ""));
							break;
						}
				}
			}
			catch (Exception ex)
			{
				await DisplayAlert("error", ex.Message, "OK");
			}
		}
	}
}
