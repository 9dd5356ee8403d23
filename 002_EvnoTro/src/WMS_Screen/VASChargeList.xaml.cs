/*
 * Lists the value-added service charges of one document and saves the user's choices back. The
 * constructor builds a two-line title view, keeps the document number for the save call and starts
 * loading. The loaded rows are bound through a VASListViewModel, and Confirm_Clicked reads them
 * back from VASListViewModel.VASList, reached through the type rather than the bound instance.
 * Quantities stay whole numbers because any edit that adds a decimal point is reverted.
 */
using EvnoTro.Models;
using EvnoTro.Models.Warehouse;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvnoTro.WMS_Screen
{
	public partial class VASChargeList : ContentPage
	{
		/// <summary>
		/// Set from the constructor's id and used as the document number in the save URL.
		/// </summary>
		public string documentNo = string.Empty;
		public VASChargeList (string id, string title)
		{
			InitializeComponent ();
			#region TitleView
			var titleLayout = new StackLayout();

			var lblTitle = new Label()
			{
				Text = title,
				TextColor = Color.White,
				FontSize = 15
			};
			var lblSubTitle = new Label()
			{
				Text = Ultis.Settings.SubTitle,
				TextColor = Color.White,
				FontSize = 10
			};
			titleLayout.Children.Add(lblTitle);
			titleLayout.Children.Add(lblSubTitle);
			NavigationPage.SetTitleView(this, titleLayout);
			#endregion

			documentNo = id;
			GetVASChargeList(id);
		}

		/// <summary>
		/// An empty result hides the list and the confirm button and shows the no-data view. A
		/// response that is not good changes nothing.
		/// </summary>
		public async void GetVASChargeList(string id)
		{
			try
			{
				string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(Utils.ControllerUtil.SERVICE_GET, null, Ultis.Settings.SessionBaseURI, Utils.ControllerUtil.getVASChargeList(id), this);

				if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
				{
					var charges = JObject.Parse(response)["Result"].ToObject<List<clsVasModel>>();
					if (charges.Count > 0)
					{
						this.BindingContext = new VASListViewModel(charges);
					}
					else
					{
						vasChargeListView.IsVisible = false;
						btnConfirm.IsVisible = false;
						noData.IsVisible = true;
					}
				}
			}
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
			}

		}

		private async void Confirm_Clicked(object sender, EventArgs e)
		{
			try
			{
				bool valid = true;
				List<clsVasModel> charges = new List<clsVasModel>();
				// Every row is copied, selected or not, along with its IsSelected flag.
				foreach (VASChargeListItem item in VASListViewModel.VASList)
				{
					clsVasModel charge = new clsVasModel
					{
						ChargeCode = item.ChargeCode,
						Description = item.Description,
						Uom = item.Uom,
						Qty = item.Qty,
						IsSelected = item.IsSelected
					};
					charges.Add(charge);
					// Only selected rows need a quantity above zero, so an unselected row with 0
					// passes.
					if (charge.IsSelected && charge.Qty <= 0)
					{
						valid = false;
						// Stops at the first invalid row, so charges is incomplete but is never
						// sent.
						break;
					}
				}

				if (valid)
				{
					if (JsonConvert.DeserializeObject<clsResponse>(await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, charges, Ultis.Settings.SessionBaseURI, ControllerUtil.postSaveVASChargeList(documentNo), this)).IsGood)
					{
						await DisplayAlert("Success", "VAS recorded successfully.", "OK");
						// Returns to the previous page only after a successful save.
						await Navigation.PopAsync();
					}
				}
				else
				{
					await DisplayAlert("Error", "Quantity must be greater than 0.", "OK");
				}
			}
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
			}
		}

		private async void Editor_TextChanged(object sender, TextChangedEventArgs e)
		{
			try
			{
				var editor = sender as Editor;
				// Prevent user from entering decimal points into the editor since only integers are allowed.
				if (e.NewTextValue.Contains("."))
				{
					// Typing "12." reverts the text to "12". Setting the text fires this handler
					// again with no dot, so it stops there.
					editor.Text = e.OldTextValue;
				}
			}
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
			}
		}
	}
}
