/*
 * Looks up a picking document by its number and shows its summary and item grid, and a tap on a
 * row opens a per-item screen. The number reaches pickingNoEntry by typing or by a camera scan
 * that writes the decoded text into the entry. In scan mode every text change starts a lookup,
 * while in manual mode the lookup waits for Completed or for the entry losing focus.
 * GetPickingDetails calls the web service, rebuilds the summary labels and grid columns from the
 * reply, and keeps the header in the picking field, whose Id the grid tap handler later passes on.
 * OnAppearing repeats the lookup when the entry already holds a number, so coming back from the
 * pushed screen reloads the data.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvnoTro.Utils;using Plugin.Permissions;using Plugin.Permissions.Abstractions;using EvnoTro.Models;using Newtonsoft.Json;using Newtonsoft.Json.Linq;using System.Threading.Tasks;using ZXing.Net.Mobile.Forms;using ZXing.Mobile;using XLabs.Forms.Controls;
using static EvnoTro.App;

namespace EvnoTro.WMS_Screen
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MSCSPickingVerification : ContentPage
	{ListItems record = new ListItems();EvnoTro.Models.Warehouse.clsWhsHeader picking = new EvnoTro.Models.Warehouse.clsWhsHeader();
		public MSCSPickingVerification(ListItems item)
		{
			try
			{InitializeComponent();
				// When manual barcode entry is not allowed, both boxes are locked, and because
				// chkScan is checked just below, the page stays in scan mode for good.
				if (!EvnoTro.Ultis.Settings.AllowManualBarCode)
                {
                    chkManual.IsEnabled = false;
                    chkScan.IsEnabled = false;
                }
                record = item;
                chkScan.Checked = true;
                // The navigation bar title is a stack of two white labels: the fixed page title
                // over the subtitle taken from settings.
                StackLayout stackLayout = new StackLayout();
                Label titleLabel = new Label
                {
                    Text = "Picking Verification",
                    FontSize = 15,
                    TextColor = Color.White
                };
                Label subTitleLabel = new Label
                {
                    Text = EvnoTro.Ultis.Settings.SubTitle,
                    FontSize = 10f,
                    TextColor = Color.White
                };
                stackLayout.Children.Add(titleLabel);
                stackLayout.Children.Add(subTitleLabel);
                NavigationPage.SetTitleView(this, stackLayout);
			}
			catch (System.Exception)
            {
				
			}
		}

		protected override void OnAppearing()
        {
            base.OnAppearing();
            // On first display the entry is empty and only gets focus; on a later return the same
            // number is looked up again to pick up changes made on the pushed screen.
            if (!string.IsNullOrEmpty(pickingNoEntry.Text))
            {
                GetPickingDetails(pickingNoEntry.Text);
            }
            else
            {
                pickingNoEntry.Focus();
            }
        }

		async void Handle_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            try
            {
                // Handlers are shared between controls and tell them apart by the StyleId set in
                // XAML, so renaming a StyleId there silently disconnects the branch here.
                var entry = sender as Entry;
                string StyleId = entry.StyleId;
                if (StyleId == "pickingNoEntry")
                {
                    if (!string.IsNullOrEmpty(pickingNoEntry.Text))
                    {
                        pickingNoCancel.IsVisible = true;
                    }
                    else
                    {
                        pickingNoCancel.IsVisible = false;
                    }
                    // Only scan mode looks up on each change, because a scan writes the whole
                    // number at once; in manual mode each keystroke would start a request for a
                    // partial number.
                    if (chkScan.Checked && !string.IsNullOrEmpty(pickingNoEntry.Text))
                    {
                        GetPickingDetails(pickingNoEntry.Text);
                    }
                }
            }
            catch (System.Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

       async void Handle_CheckedChanged(object sender, XLabs.EventArgs<bool> e)
        {
            try
            {
                var checkbox = sender as XLabs.Forms.Controls.CheckBox;
                string StyleId = checkbox.StyleId;
                if (StyleId == "chkScan")
                {
                    // The two boxes behave like a radio pair: checking one unchecks the other.
                    // Unchecking a box does not check its partner, so both can end up off, which
                    // acts like manual mode for lookups.
                    if (chkManual.Checked && chkScan.Checked)
                    {
                        // This assignment raises CheckedChanged for chkManual, but with chkManual
                        // now off its branch condition fails, so the two handlers do not loop.
                        chkManual.Checked = false;
                        pickingNoEntry.Focus();
                    }
                }
                else if (StyleId == "chkManual")
                {
                    if (chkScan.Checked && chkManual.Checked)
                    {
                        chkScan.Checked = false;
                        pickingNoEntry.Focus();
                    }
                }
            }
            catch (System.Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        public async void Handle_Tapped(object sender, EventArgs e)
        {
            try
            {
                Image image = sender as Image;
                string StyleId = image.StyleId;
                if (StyleId == "pickingNoCancel")
                {
                    // Clearing the text raises TextChanged, which hides this cancel icon and skips
                    // the lookup because the entry is empty.
                    pickingNoEntry.Text = "";
                    pickingNoEntry.Focus();
                }
                else if (StyleId == "pickingNoScan")
                {
                    // Permission flow: check, ask if not yet granted, then check again. A refusal
                    // on iOS shows a note and opens the settings page; on other platforms a
                    // refusal ends here with no message.
                    var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                    if (status == PermissionStatus.Granted)
                    {
                        PickingNoScan();
                    }
                    else
                    {
                        await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera);
                        if (CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera).Result == PermissionStatus.Granted)
                        {
                            PickingNoScan();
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
            }
            catch (System.Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void PickingNoScan()
        {
            try
            {
                ZXingScannerPage scanPage = new ZXingScannerPage();
                await Navigation.PushAsync(scanPage);
                // The handler is attached after the scanner page is pushed; setting IsAnalyzing to
                // false stops further results, so only the first decoded code is used.
                scanPage.OnScanResult += (result) =>
                {
                    scanPage.IsAnalyzing = false;
                    // Popping the scanner and writing the entry are UI work, so they run on the
                    // main thread. Writing the entry raises TextChanged, which starts the lookup
                    // when scan mode is on.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PopAsync();
                        pickingNoEntry.Text = result.Text;
                    });
                };
            }
            catch (System.Exception ex)
            {
                await DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");
            }
        }

        async void Handle_Completed(object sender, System.EventArgs e)
        {
            try
            {
                var entry = sender as Entry;
                string StyleId = entry.StyleId;
                if (StyleId == "pickingNoEntry")
                {
                    // Pressing return runs the lookup regardless of the scan or manual choice,
                    // which is how a manually typed number gets submitted.
                    GetPickingDetails(pickingNoEntry.Text);
                }
            }
            catch (System.Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void Handle_Unfocused(object sender, System.EventArgs e)
        {
            try
            {
                var entry = sender as Entry;
                string StyleId = entry.StyleId;
                // Leaving the entry also submits it, so a number typed in manual mode is looked up
                // even without pressing return.
                if (StyleId == "pickingNoEntry" && !string.IsNullOrEmpty(pickingNoEntry.Text))
                {
                    GetPickingDetails(pickingNoEntry.Text);
                }
            }
            catch (System.Exception ex)
            {
                await DisplayAlert(ex.GetType().ToString(), ex.Message, "OK");
            }
        }

        async void GetPickingDetails(string pickingNo)
        {
            try
            {
                CommonFunctionInterface commonFunctionInterface = DependencyService.Get<CommonFunctionInterface>();
                // The reply is a JSON string whose IsGood flag decides the outcome and whose
                // Result object holds the picking header.
                string result = await commonFunctionInterface.CallWebService(ControllerUtil.SERVICE_GET, null, EvnoTro.Ultis.Settings.SessionBaseURI, ControllerUtil.getSearchPickingNoURL(pickingNo), this);
                // A reply for a number no longer in the entry is left to the lookup of the newer one.
                if (pickingNo != pickingNoEntry.Text)
                    return;
                if (JsonConvert.DeserializeObject<EvnoTro.Models.clsResponse>(result).IsGood)
                {
                    picking = JObject.Parse(result)["Result"].ToObject<EvnoTro.Models.Warehouse.clsWhsHeader>();
                    pickingDesc.Children.Clear();
                    // Each summary row becomes one label: an empty Caption shows the value alone,
                    // otherwise for example Caption "Status" and Value "Open" give "Status: Open".
                    // The panel is made visible only inside the loop, so an empty Summary leaves
                    // its visibility as it was.
                    foreach (var r in picking.Summary)
                    {
                        Label label = new Label();
                        if (string.IsNullOrEmpty(r.Caption))
                        {
                            label.Text = r.Value;
                        }
                        else
                        {
                            label.Text = r.Caption + ": " + r.Value;
                        }
                        pickingDesc.Children.Add(label);
                        pickingDesc.IsVisible = true;
                    }
                    pickingGrid.IsVisible = true;
                    // Unbinding and clearing the columns first means a second lookup replaces the
                    // previous layout instead of adding its columns after the old ones.
                    pickingGrid.ItemsSource = null;
                    pickingGrid.Columns.Clear();
                    // With automatic columns off, only the columns listed in ItemColumns appear,
                    // in the order the reply gives them.
                    pickingGrid.AutoGenerateColumns = false;
                    pickingGrid.ItemsSource = picking.Items;
                    foreach (EvnoTro.Models.clsKeyValue gridField in picking.ItemColumns)
                    {
                        Syncfusion.SfDataGrid.XForms.GridColumn header = new Syncfusion.SfDataGrid.XForms.GridTextColumn();
                        // Column keys from the reply are mapped onto item properties: "SKU" to
                        // ProductCode, "Qty" to RefNo and "Done" to PalletId. A key outside these
                        // three gets no mapping name.
                        if (gridField.Key == "SKU")
                        {
                            header.MappingName = "ProductCode";
                        }
                        else if (gridField.Key == "Qty")
                        {
                            header.MappingName = "RefNo";
                        }
                        else if (gridField.Key == "Done")
                        {
                            header.MappingName = "PalletId";
                        }
                        header.MinimumWidth = 90;
                        // The header shows the reply's caption for the column. Each foreach pass
                        // has its own gridField, so every template closure keeps its own caption.
                        header.HeaderTemplate = new DataTemplate(() =>
                        {
                            return new ViewCell
                            {
                                View = new Label
                                {
                                    Text = gridField.Value,
                                    BackgroundColor = Color.Transparent,
                                    VerticalOptions = LayoutOptions.CenterAndExpand,
                                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                                    HorizontalTextAlignment = TextAlignment.Center,
                                    FontAttributes = FontAttributes.Bold
                                }
                            };
                        });
                        // Star sizing shares the grid width among the columns, and the minimum
                        // width of 90 keeps each one from shrinking below that.
                        pickingGrid.ColumnSizer = Syncfusion.SfDataGrid.XForms.ColumnSizer.Star;
                        pickingGrid.Columns.Add(header);
                    }
                }
                else
                {
                    // A failed reply hides both panels but keeps the header from the last
                    // successful lookup in picking; the hidden grid cannot be tapped meanwhile.
                    pickingDesc.IsVisible = false;
                    pickingGrid.IsVisible = false;
                }
            }
            catch (System.Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

       async void Handle_GridTapped(object sender, Syncfusion.SfDataGrid.XForms.GridTappedEventArgs e)
        {
            try
            {
                // Rows are bound from picking.Items, so each row's data is a warehouse item. The
                // pushed screen receives the current header's Id with it, and on return
                // OnAppearing reloads the list.
                EvnoTro.Models.Warehouse.clsWhsItem item = (EvnoTro.Models.Warehouse.clsWhsItem)e.RowData;
                await Navigation.PushAsync(new MSCSPickingVerification_Sub(picking.Id, item));
            }
            catch (System.Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        void DataGrid_QueryRowStyle(object sender, Syncfusion.SfDataGrid.XForms.QueryRowStyleEventArgs e)
        {
        }
    }
}
