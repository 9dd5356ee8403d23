/*
 * Android main menu page that downloads the user's menu from the server each time it appears. It
 * caches the menu items and summaries in the local database, then rebuilds the profile labels,
 * menu list, expiry tiles and overflow toolbar from that cache. GetMainMenu does the download and
 * caching and then calls LoadMainMenu, which draws the cache and may start another download; the
 * stored update time stops that from looping. Tapping a list item opens a feature page chosen by
 * its Id, or by its Action for MTRepo, and most field screens first check location when the
 * session user has GetGPS set. The page also records bus trip start and end, and posts attendance
 * check-in from a scanned QR code or check-out with an empty payload.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using EvnoTro.Models;
using EvnoTro.BusTicketing;
using EvnoTro.CommonScreen;
using EvnoTro.FleetScreen;
using EvnoTro.HaulageScreen;
using EvnoTro.LGC;
using EvnoTro.Planner;
using EvnoTro.TransportScreen;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using EvnoTro.WMS_Screen;
using EvnoTro.Yard;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Syncfusion.SfPullToRefresh.XForms;
using Syncfusion.XForms.Buttons;
using Plugin.Geolocator;
using Xamarin.Essentials;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;
using System.IO;
using System.Threading.Tasks;

namespace EvnoTro.Droid
{
	public partial class NewMainMenuAndroid : ContentPage
	{
		/// <summary>
		/// Flat checklist entries (key and value only) from the last download, used when the app id
		/// is not one of the three fleet ids; cleared at the start of each good load.
		/// </summary>
		List<clsKeyValue> checkItems = new List<clsKeyValue>();
		/// <summary>
		/// Checklist entries with their Category, filled instead of checkItems when Settings.App is
		/// one of the three fleet ids; these feed GroupedCheckList.
		/// </summary>
		List<clsCheckListItem> groupedcheckItems = new List<clsCheckListItem>();

		string firebaseID = "";
		private Label title1;
		private Label title2;
		/// <summary>
		/// Truck id passed to MTRepo. GetMainMenu sets it from the server's TruckId, and
		/// LoadMainMenu then overwrites it with any cached summary captioned "Vehicle".
		/// </summary>
		string publicTruckID = "";
		public NewMainMenuAndroid()
		{
			InitializeComponent();
			// The header image is chosen by exact app id; any id not listed falls to the default
			// background. Only the AILSBUS id shows the trip start/end button.
			switch (Settings.App)
			{
                case "renratro.Mobile.AILSBUS":
                    headerImage.Source = "busticketingheader.png";
                    StartEndButton.IsVisible = true;
                    break;
                case "renratro.Mobile.AILSWMS":
                    headerImage.Source = "warehouseheader.png";
                    break;
                case "renratro.Mobile.AILSYard":
                    headerImage.Source = "yardheader.png";
                    break;
                case "renratro.Mobile.AILSTrucking":
                    headerImage.Source = "truckingheader.png";
                    break;
                default:
                    headerImage.Source = "headerBackground.png";
                    break;
            }
			StackLayout stack = new StackLayout();
			string mainMenu = "";
			// Only the three listed languages set a caption; any other value leaves the main title
			// as an empty string.
			if (Settings.Language == "English")
			{
				mainMenu = "Main Menu";
			}
			else if (Settings.Language == "Malay")
			{
				mainMenu = "Menu Utama";
			}
			else if (Settings.Language == "Chinese")
			{
				mainMenu = "首页";
			}
			title1 = new Label { Text = mainMenu, TextColor = Color.White, FontSize = 15};
			// The subtitle starts from the stored setting and is replaced by the server's SubTitle
			// after each good download in GetMainMenu.
			title2 = new Label { Text = Settings.SubTitle, TextColor = Color.White, FontSize = 10};
			stack.Children.Add(title1);
			stack.Children.Add(title2);
			// The default title is replaced by this two-line stack, so title2 must be kept as a
			// field for later updates.
			NavigationPage.SetTitleView(this, stack);
			// The button keeps the text set in the page markup until a status has been stored.
			if(!string.IsNullOrEmpty(Settings.StartEndStatus))
				StartEndButton.Text = Settings.StartEndStatus;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			DependencyService.Get<CommonFunctionInterface>().GetFireBaseID();
			// A missing picture record or one with no bytes falls back to the bundled user icon;
			// otherwise the stream factory wraps the stored bytes in a new MemoryStream each time
			// the image is read.
			AppImage img = App.Database.GetUserProfilePicture(Settings.SessionUserItem.DriverId);
			profilePicture.Source = img == null || img.imageData == null ? "user_icon.png" :
				ImageSource.FromStream(() => new MemoryStream(img.imageData));
			Settings.ShowCheckListMainMenu = false;
			// Runs on every appearance, including each return from a pushed page, so the menu is
			// re-downloaded whenever the page shows again.
			GetMainMenu();
		}

		async void Handle_Tapped(object sender, EventArgs e)
		{
			await Navigation.PushAsync(new UserInfo());
		}

		/// <summary>
		/// Async void, so callers do not wait for it; it runs up to its first await and returns.
		/// Any exception, including a bad JSON body, is caught and shown as an alert. A response
		/// that is not IsGood changes nothing except clearing the spinners.
		/// </summary>
		private async void GetMainMenu()
		{
			try
			{
				DependencyService.Get<CommonFunctionInterface>().GetFireBaseID();
				string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null,
																						Settings.SessionBaseURI,
																						ControllerUtil.getDownloadMenuURL(),
																						this);

				// The body is parsed twice: as clsResponse for IsGood and the Checklist array, and
				// below as a JObject so that Result can be bound to clsLogin.
				clsResponse resp = JsonConvert.DeserializeObject<clsResponse>(response);

				if (resp.IsGood)
				{
					clsLogin user = JObject.Parse(response)["Result"].ToObject<clsLogin>();
					Settings.AccessAllowance = user.AccessAllowance;
					Settings.TruckPrefix = user.TruckPrefix;
					Settings.DriverPrefix = user.DriverPrefix;
					Settings.SubTitle = user.SubTitle;
					title2.Text = Settings.SubTitle;

					checkItems.Clear();
					groupedcheckItems.Clear();

					// The three fleet app ids keep each entry's Category for the grouped
					// checklist; all other apps keep only key and value.
					if (Settings.App == "renratro.Mobile.RENRATROFLEET" || Settings.App == "renratro.Mobile.RENRATROFLEETTEST" || Settings.App == "com.renratro.RenraTroFleet")
					{
						for(int i = 0; i < resp.Result["Checklist"].Count; i++)
						{
							string category = resp.Result["Checklist"][i]["Category"];
							string key = resp.Result["Checklist"][i]["Key"];
							string value = resp.Result["Checklist"][i]["Value"];
							groupedcheckItems.Add(new clsCheckListItem { Category = category, Key = key, Value = value });
						}
					}
					else
					{
						for (int i = 0; i < resp.Result["Checklist"].Count; i++)
						{
							string key = resp.Result["Checklist"][i]["Key"];
							string value = resp.Result["Checklist"][i]["Value"];

							checkItems.Add(new clsKeyValue(key, value));
						}
					}
					App.Database.deleteRecords("MainMenu");
					App.Database.deleteRecordSummary("MainMenu");
					App.Database.deleteRecordSummary("UserInfo");
					App.Database.deleteRecordSummary("ContextMenu");
					// The row with Id "Expiry" becomes tiles in a separate grid instead of a list
					// item; every other row is saved as a menu list item with its summaries.
					foreach (clsMenuItem row in user.MainMenu)
					{
						if (row.Id == "Expiry")
						{
							expiryStack.IsVisible = true;
							// Column definitions are cleared only when the grid is visible, before
							// the tiles are rebuilt.
							if (expiryGrid.IsVisible) expiryGrid.ColumnDefinitions.Clear();

							// Places the expiry block in column 0, row 2 of the main grid.
							mainGrid.Children.Add(expiryStack, 0, 2);
							expiryLabel.Text = row.Caption;
							expiryGrid.Children.Clear();
							int rowcounter = 0;
							int colcounter = 0;
							// Summaries with an empty caption are skipped. The rest fill four
							// tiles per row: colcounter wraps to 0 after 3. For example, six
							// captioned summaries land at columns 0–3 of row 0, then columns 0–1
							// of row 1.
							foreach (clsCaptionValue sumrow in row.Summary)
							{
								if (sumrow.Caption != "")
								{
									expiryGrid.ColumnDefinitions.Add(new ColumnDefinition());

									StackLayout stacklayout = new StackLayout { BackgroundColor = Color.FromHex(row.BackColor), Padding = new Thickness(0, 10, 0, 10) };
									Label valueLabel = new Label
									{
										Style = (Style)Application.Current.Resources["StatsNumberLabel"],
										Text = sumrow.Value,
										TextColor = Color.FromHex("#696969")
									};
									Label captionLabel = new Label
									{
										Style = (Style)Application.Current.Resources["StatsCaptionLabel"],
										Text = sumrow.Caption,
										TextColor = Color.FromHex("#696969")
									};
									stacklayout.Children.Add(valueLabel);
									stacklayout.Children.Add(captionLabel);

									expiryGrid.Children.Add(stacklayout, colcounter, rowcounter);
									colcounter++;

									if (colcounter > 3)
									{
										rowcounter++;
										colcounter = 0;
									}
								}
							}
						}
						else
						{
							ListItems listItem = new ListItems();
							listItem.Id = row.Id;
							listItem.Name = row.Caption;
							listItem.Action = row.Action;
							// The "Info" row is saved under category "UserInfo", which
							// LoadMainMenu reads for the profile labels; every other row goes
							// under "MainMenu" and becomes a list entry.
							listItem.Category = row.Id == "Info" ? "UserInfo" : "MainMenu";


							List<SummaryItems> list = App.Database.GetSummarysAsync(row.Id, listItem.Category);
							int count = 0;
							// Each summary reuses the cached record at the same position when one
							// exists, and otherwise a new one. A summary with an empty caption
							// renames the menu item to its value; when several have no caption,
							// the last one wins.
							foreach (clsCaptionValue sumrow in row.Summary)
							{
								SummaryItems obj = null;
								if (count < list.Count)
									obj = list.ElementAt(count);
								if (obj == null)
									obj = new SummaryItems();
								if (string.IsNullOrEmpty(sumrow.Caption))
									listItem.Name = sumrow.Value;

								obj.Id = row.Id;
								obj.Caption = sumrow.Caption;
								obj.Value = sumrow.Value;
								obj.Display = sumrow.Display;
								obj.Type = listItem.Category;
								obj.BackColor = row.BackColor;
								App.Database.SaveSummarysAsync(obj);
								count++;
							}
							App.Database.SaveItemAsync(listItem);
						}						
					}
					// Context menu summaries are saved under type "ContextMenu" so that the loop
					// below can read them back to build the toolbar.
					foreach (clsDataRow row in user.ContextMenu)
					{
						List<SummaryItems> list = App.Database.GetSummarysAsync(row.Id, "ContextMenu");
						int count = 0;
						foreach (clsCaptionValue sumrow in row.Summary)
						{
							SummaryItems obj = new SummaryItems();
							obj.Id = row.Id;
							obj.Caption = sumrow.Caption;
							obj.Value = sumrow.Value;
							obj.Display = sumrow.Display;
							obj.Type = "ContextMenu";
							App.Database.SaveSummarysAsync(obj);
							count++;
						}
					}
					// The context menu: a toolbar item for each cached "ContextMenu" row.
					ToolbarItems.Clear();
					// Clearing first means the items are rebuilt on each load and do not pile up.
					// Each handler captures its own menu row. Ids other than CheckIn, Printer and
					// Logout add an item that does nothing when clicked.
					foreach (clsDataRow row in user.ContextMenu)
						foreach (SummaryItems menu in App.Database.GetSummarysAsync(row.Id, "ContextMenu"))
						{
							ToolbarItem item = new ToolbarItem { Text = menu.Value, Order = ToolbarItemOrder.Secondary };
							item.Clicked += async (s, a) =>
							{
								if (menu.Id == "CheckIn")
									await Navigation.PushAsync(new CheckIn());
								else if (menu.Id == "Printer")
									await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new DALNERIXConnectPopUp(true));
								else if (menu.Id == "Logout")
									BackgroundTask.Logout(this);
							};
							ToolbarItems.Add(item);
						}
					// Set before LoadMainMenu, which may replace it with the cached "Vehicle"
					// value.
					publicTruckID = user.TruckId;
					Settings.MiteRenBaseURL = user.LHUrl;
					// For the VMTEST enterprise, the miteren URL from the server is replaced
					// with a fixed test endpoint.
					if(Settings.EnterpriseName == "VMTEST"){
						Settings.MiteRenBaseURL = "https://uat-server.example/uat/api";
					}
					Settings.AttendanceCheckListMandatory = user.AttEqCheck;
					// Draws the data just cached. Any checklist page is pushed only after this, so
					// the menu sits underneath it.
					LoadMainMenu();
                    // Only one of the two lists is filled, according to the app id. The pushed
                    // page has no back button, and it receives the server's CheckListLinkId.
                    if (checkItems.Count != 0 || groupedcheckItems.Count != 0)
					{
						if(Settings.App == "renratro.Mobile.RENRATROFLEET" || Settings.App == "renratro.Mobile.RENRATROFLEETTEST" || Settings.App == "com.renratro.RenraTroFleet"){
							var page = new GroupedCheckList(groupedcheckItems, user.CheckListLinkId);
							NavigationPage.SetHasBackButton(page, false);
							await Navigation.PushAsync(page);
						}
						else{
							var page = new CheckList(checkItems, user.CheckListLinkId);
							NavigationPage.SetHasBackButton(page, false);
							await Navigation.PushAsync(page);
						}
					}
				}
			}
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
			}
			// The loading indicator and the pull-to-refresh spinner are cleared whether the
			// response is good, bad or failed.
			loading.IsVisible = false;
			// Clears the spinner that Handle_Refreshing starts with the pull gesture.
			pullToRefresh.IsRefreshing = false;
		}

		/// <summary>
		/// Draws the profile and menu from the local cache, then decides whether to download again.
		/// When it is called from GetMainMenu, it can start a nested GetMainMenu. Because
		/// RefreshListView and UpdateTime are reset right after that call returns, the nested
		/// load's own LoadMainMenu finds a fresh time and does not download again.
		/// </summary>
		private void LoadMainMenu()
		{
			List<SummaryItems> list = App.Database.GetSummarysAsync("Info", "UserInfo");
			userInfo.Children.Clear();
			foreach (SummaryItems sumrow in list)
			{
				// A summary with an empty caption is shown alone in the name style, for example
				// Value "Ali" as "Ali". A captioned one is shown as "Caption: Value", for example
				// "Vehicle: ABC123".
				string style = sumrow.Caption == "" ? "ProfileNameLabel" : "ProfileTagLabel";
				Label label = new Label
				{
					Style = (Style)Application.Current.Resources[style],
					HorizontalTextAlignment = TextAlignment.Center
				};
				label.Text = sumrow.Caption == "" ? sumrow.Value : sumrow.Caption + ": " + sumrow.Value;
				userInfo.Children.Add(label);
				if (sumrow.Caption.Equals("Vehicle"))
				{
					publicTruckID = sumrow.Value;
				}
			}
			loading.IsVisible = true;
			Settings.List = "Main_Menu";
			// Menu rows come only from the database, not from the response just parsed, so what is
			// shown is whatever GetMainMenu saved.
			ObservableCollection<ListItems> items = new ObservableCollection<ListItems>(App.Database.GetMainMenu("MainMenu"));
			listView.ItemsSource = items;
			// A fixed 150 units per row, for example 4 items give a height of 600, so the list is
			// not scrolled inside the page.
			listView.HeightRequest = items.Count * 150;
			listView.ItemTemplate = new DataTemplate(typeof(CustomListViewCell));
			// With no stored update time the span stays zero, so the hour test cannot fire and
			// only the empty-cache or requested-refresh case can trigger a download.
			TimeSpan ts = new TimeSpan();
			if (!string.IsNullOrEmpty(Settings.UpdateTime))
			{
				DateTime lastUpdateTime = DateTime.Parse(Settings.UpdateTime);
				// TotalHours counts the whole span, days included. A negative span, as after the
				// device clock moves back, also triggers a refresh.
				ts = DateTime.Now.Subtract(lastUpdateTime);
			}
			if (NetworkCheck.IsInternet())
			{
				// A refresh happens only while online, and when the menu or profile is empty while
				// no update time is stored, a refresh was requested, or the last update is an hour
				// or more old.
				if (((items.Count == 0 || userInfo.Children.Count == 0) && string.IsNullOrEmpty(Settings.UpdateTime)) || Settings.RefreshListView == "Yes" || ts.TotalHours >= 1 || ts.TotalHours < 0)
				{
					GetMainMenu();
					Settings.RefreshListView = "No";
					// Saved in the current culture's default format, the same format
					// DateTime.Parse above reads back.
					Settings.UpdateTime = DateTime.Now.ToString();
				}
			}

		}

		/// <summary>
		/// Dispatches on the tapped item's Id. Ids without a case fall through silently. Any
		/// exception, including from a pushed page's constructor, is shown as an alert.
		/// </summary>
		private async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			try
			{
				var menuId = ((ListItems)e.Item).Id;
				var menuAction = ((ListItems)e.Item).Action;
				switch (menuId)
				{
                    case "LogBook":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getLogHistoryURL(DateTime.Now.ToString("yyyy-MM-dd"))));
                        break;
                    case "FuelCost":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getDownloadRefuelHistoryURL()));
                        break;
                    case "EqInquiry":
                        await Navigation.PushAsync(new EquipmentInquiry());
                        break;
                    case "CargoRec":
                        await Navigation.PushAsync(new PendingReceiving_Loading(menuId));
                        break;
                    case "CargoLoad":
                        await Navigation.PushAsync(new PendingReceiving_Loading(menuId));
                        break;
                    case "CargoMeasure":
                        await Navigation.PushAsync(new PendingReceiving_Loading(menuId));
                        break;
                    // The two AILSTrucking ids open JobList with the item's Action and Name; all
                    // other apps open the generic list template on the haulage job list URL.
                    case "JobList":
						Settings.List = "NormalJobList";
						if (Settings.App == "renratro.Mobile.AILSTrucking" || Settings.App == "com.renratro.AILSTrucking")
						{
							// When GetGPS is set, permission and an enabled geolocator are both
							// required. If permission is refused, nothing opens and no alert is
							// shown here; only a disabled location service produces the alert.
							if(Settings.SessionUserItem.GetGPS){
								bool perm = await DependencyService.Get<CommonFunctionInterface>().CheckLocationPermissionAtMainMenu(this);
								if(perm){
									var locator = CrossGeolocator.Current;
									if(locator != null && locator.IsGeolocationEnabled){
										await Navigation.PushAsync(new JobList(((ListItems)e.Item).Action,((ListItems)e.Item).Name));
									}
									else
										await DisplayAlert("Error", "Please enable GPS or Location Service.", "OK");	
								}
							}
							else
                            	await Navigation.PushAsync(new JobList(((ListItems)e.Item).Action, ((ListItems)e.Item).Name));
						}
						else
                        {
							if(Settings.SessionUserItem.GetGPS){
								bool perm = await DependencyService.Get<CommonFunctionInterface>().CheckLocationPermissionAtMainMenu(this);
								if(perm){
									var locator = CrossGeolocator.Current;
									if(locator != null && locator.IsGeolocationEnabled){
										await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getHaulageJobListURL()));
									}
									else
										await DisplayAlert("Error", "Please enable GPS or Location Service.", "OK");
								}
							}
							else
                            	await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getHaulageJobListURL()));
						}
                        break;
                    case "MasterJobList":
						Settings.List = "MasterJobList";
                        if (Settings.SessionUserItem.GetGPS)
                        {
                            bool perm = await DependencyService.Get<CommonFunctionInterface>().CheckLocationPermissionAtMainMenu(this);
                            if (perm)
                            {
                                var locator = CrossGeolocator.Current;
                                if (locator != null && locator.IsGeolocationEnabled)
                                {
                                    await Navigation.PushAsync(new JobList(((ListItems)e.Item).Action, ((ListItems)e.Item).Name));
                                }
                                else
                                    await DisplayAlert("Error", "Please enable GPS or Location Service.", "OK");
                            }
                        }
                        else
                            await Navigation.PushAsync(new JobList(((ListItems)e.Item).Action, ((ListItems)e.Item).Name));
                        break;				
					case "RunSheet":
						// Chosen by a substring of the app id; an id containing neither "Trucking"
						// nor "Haulage" opens nothing.
						if (Settings.App.Contains("Trucking"))
						{
							await Navigation.PushAsync(new RunSheet2((ListItems)e.Item));
						}
						else if (Settings.App.Contains("Haulage"))
						{
							await Navigation.PushAsync(new RunSheet((ListItems)e.Item));
						}
                        break;
                    case "Shunting":
                        if (Settings.SessionUserItem.GetGPS)
                        {
                            bool perm = await DependencyService.Get<CommonFunctionInterface>().CheckLocationPermissionAtMainMenu(this);
                            if (perm)
                            {
                                var locator = CrossGeolocator.Current;
                                if (locator != null && locator.IsGeolocationEnabled)
                                {
                                    await Navigation.PushAsync(new Shunting(((ListItems)e.Item).Name));
                                }
                                else
                                    await DisplayAlert("Error", "Please enable GPS or Location Service.", "OK");
                            }
                        }
                        else
                            await Navigation.PushAsync(new Shunting(((ListItems)e.Item).Name));
                        break;
                    case "PendingCollection":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getPendingCollectionURL()));
                        break;
                    case "DriverRFC":
                        if (Settings.SessionUserItem.GetGPS)
                        {
                            bool perm = await DependencyService.Get<CommonFunctionInterface>().CheckLocationPermissionAtMainMenu(this);
                            if (perm)
                            {
                                var locator = CrossGeolocator.Current;
                                if (locator != null && locator.IsGeolocationEnabled)
                                {
                                    await Navigation.PushAsync(new DriverRFC(((ListItems)e.Item).Name));
                                }
                                else
                                    await DisplayAlert("Error", "Please enable GPS or Location Service.", "OK");
                            }
                        }
                        else
                            await Navigation.PushAsync(new DriverRFC(((ListItems)e.Item).Name));
                        break;
                    case "EqList":
                        await Navigation.PushAsync(new EqCategory());
                        break;
                    case "MapView":
                        await Navigation.PushAsync(new AllTruckMap(((ListItems)e.Item).Name));
                        break;
                    case "TallyIn":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getTallyInListURL()));
                        break;
                    case "PalletTrx":
                        await Navigation.PushAsync(new PalletMovement((ListItems)e.Item));
                        break;
                    case "Packing":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getPackingListURL()));
                        break;
                    case "TallyOut":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getTallyOutListURL()));
                        break;
                    case "Picking":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getPickingListURL(((ListItems)e.Item).Id)));
                        break;
                    case "FullPick":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getPickingListURL(((ListItems)e.Item).Id)));
                        break;
                    case "LoosePick":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getPickingListURL(((ListItems)e.Item).Id)));
                        break;
                    case "PickingVerify":
                        if (menuAction == "MSPickingVerify")
                        {
                            await Navigation.PushAsync(new MSCSPickingVerification((ListItems)e.Item));
                        }
                        else
                        {
                            await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getPickingListURL(((ListItems)e.Item).Id)));
                        }
                        break;
                    case "InboundTrip":
                        await Navigation.PushAsync(new StopsList(((ListItems)e.Item).Name));
                        break;
                    case "OutboundTrip":
                        await Navigation.PushAsync(new StopsList(((ListItems)e.Item).Name));
                        break;
                    case "DailyCash":
                        await Navigation.PushAsync(new CheckOut());
                        break;
                    case "PendingStorage":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getPendingStorage()));
                        break;
                    case "ContainerInquiry":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getCollectionInquiry()));
                        break;
                    case "TicketHistory":
                        await Navigation.PushAsync(new RunSheet((ListItems)e.Item));
                        break;
                    case "YardUsage":
                        await Navigation.PushAsync(new YardBlockZones());
                        break;
                    case "Outbound":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getPendingOutbound()));
                        break;
                    case "CartonBox":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getCartonBoxListURL()));
                        break;
                    case "ShipmentIn":
                    case "ParcelIn":
						await Navigation.PushAsync(new ChinaReceiving((ListItems)e.Item));
                        break;
                    case "ShipmentOut":
                        await Navigation.PushAsync(new OutFromChina());
                        break;
                    case "CycleCount":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getCycleCountListURL()));
                        break;
                    case "TallyInPallet":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getTallyInListURL()));
                        break;
                    case "CheckList":
                        // The three fleet app ids get the grouped checklist page and all others
                        // the flat one, both on the same fleet checklist URL.
                        if (Settings.App == "renratro.Mobile.RENRATROFLEET" || Settings.App == "renratro.Mobile.RENRATROFLEETTEST" || Settings.App == "com.renratro.RenraTroFleet")
                        {
							await Navigation.PushAsync(new FleetGroupedCheckList((ListItems)e.Item, ControllerUtil.getFleetCheckListURL()));
						}
                        else
						{
                            await Navigation.PushAsync(new FleetCheckList((ListItems)e.Item, ControllerUtil.getFleetCheckListURL()));
                        }
                        break;
                    case "WorkOrder":
						await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getWorkOrderListURL()));
						break;
					case "FleetStockBal":
						await Navigation.PushAsync(new StockBalance());
						break;
					case "FleetStockTake":
						await Navigation.PushAsync(new StockTake());
						break;
					case "ServiceRequest":
						await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getServiceRequestList()));
                        break;
					case "PO":
                        // Only the two listed AILSFleet ids open the PO list; for other apps the
                        // tap does nothing.
                        if (Settings.App == "renratro.Mobile.AILSFleet" || Settings.App == "com.renratro.AILSFleet1")
						{
							await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getPOList()));
                        }
						break;
					case "Support":
                        if (Settings.SessionUserItem.GetGPS)
                        {
                            bool perm = await DependencyService.Get<CommonFunctionInterface>().CheckLocationPermissionAtMainMenu(this);
                            if (perm)
                            {
                                var locator = CrossGeolocator.Current;
                                if (locator != null && locator.IsGeolocationEnabled)
                                {
                                    await Navigation.PushAsync(new HaulageSupport());
                                }
                                else
                                    await DisplayAlert("Error", "Please enable GPS or Location Service.", "OK");
                            }
                        }
                        else
                            await Navigation.PushAsync(new HaulageSupport());
                        break;
                    case "TallyInProduct":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getTallyInListURL()));
                        break;
                    case "Putaway":
                        await Navigation.PushAsync(new Putaway());
                        break;
                    case "Attendance":
                        // Check-in always requires location permission and enabled GPS, whatever
                        // GetGPS is. Any other Action is treated as check-out.
                        if (menuAction == "Check In")
                        {
                            bool perm = await DependencyService.Get<CommonFunctionInterface>().CheckLocationPermissionAtMainMenu(this);
                            if (perm)
                            {
                                var locator = CrossGeolocator.Current;
                                if (locator != null && locator.IsGeolocationEnabled)
                                {
                                    await ScanAttendanceQRCode();
                                }
                                else
                                    await DisplayAlert("Error", "Please enable GPS or Location Service.", "OK");
                            }
                        }
                        else
                        {
                            if (await DisplayAlert("", "Confirm check out?", "Yes", "No"))
                            {
                                // Check-out posts an empty string. It has no "|", so it is sent
                                // unchanged.
                                var check = await CallAttendanceWebService("");
                                if (check)
                                {
                                    await DisplayAlert("Success", "Check out success.", "OK");
                                    GetMainMenu();
                                    // After a successful check-out, a checklist page opens only
                                    // when the server marked it mandatory (AttEqCheck). It uses
                                    // the parameterless constructor, grouped for the three fleet
                                    // ids.
                                    if (Settings.AttendanceCheckListMandatory)
                                    {
                                        if(Settings.App == "renratro.Mobile.RENRATROFLEET" || Settings.App == "renratro.Mobile.RENRATROFLEETTEST" || Settings.App == "com.renratro.RenraTroFleet"){
                                            await Navigation.PushAsync(new FleetGroupedCheckList());
                                        }
                                        else
                                            await Navigation.PushAsync(new FleetCheckList());
                                    }
                                }
                            }
                        }
                        break;
                    case "Inspection":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getInspectionList()));
                        break;
                    case "YardInbound":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getPendingInbound()));
                        break;
                    case "YardPutaway":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getPendingStorage()));
                        break;
                    case "YardOutbound":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getPendingOutbound()));
                        break;
                    case "YardInventory":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getCollectionInquiry()));
                        break;
                    case "Stuffing":
                        await Navigation.PushAsync(new Stuffing());
                        break;
                    case "Sorting":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getWavePlanList()));
                        break;
                    case "Incentive":
                        await Navigation.PushAsync(new ViewIncentive());
                        break;
                    case "IncomingVehicle":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getIncomingVehicleURL()));
                        break;
                    case "OutgoingVehicle":
                        await Navigation.PushAsync(new ListViewTemplateAndroid((ListItems)e.Item, ControllerUtil.getOutgoingVehicleURL()));
                        break;
                }
				// Checked after the switch and on the Action rather than the Id, so it applies to
				// any Id, including one already handled by a case above. The truck id passed is
				// publicTruckID.
				if(menuAction == "MTRepo"){
					if(Settings.SessionUserItem.GetGPS){
						bool perm = await DependencyService.Get<CommonFunctionInterface>().CheckLocationPermissionAtMainMenu(this);
                        if (perm)
                        {
                            var locator = CrossGeolocator.Current;
                            if (locator != null && locator.IsGeolocationEnabled)
                            {
                                await Navigation.PushAsync(new MTRepo(menuId, publicTruckID));
                            }
                            else
                                await DisplayAlert("Error", "Please enable GPS or Location Service.", "OK");
                        }
					}
					else
                   		await Navigation.PushAsync(new MTRepo(menuId, publicTruckID));
					listView.SelectedItem = null;
				}
			}
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
			}
		}

		void Handle_Refreshed(object sender, EventArgs e)
		{

		}

		void Handle_Refreshing(object sender, EventArgs e)
		{
			// A pull refresh downloads directly, bypassing LoadMainMenu's staleness test;
			// GetMainMenu ends by clearing IsRefreshing.
			GetMainMenu();
		}

		void Handle_Pulling(object sender, PullingEventArgs e)
		{

		}

		/// <summary>
		/// Starts or ends a bus trip depending on the button's text. If no trip is stored, or the
		/// stored one already has an EndTime, a new trip is made with a fresh GUID that is also
		/// saved as TripRecordID; otherwise the open trip is updated.
		/// </summary>
		async void Handle_Clicked(object sender, EventArgs e)
		{
			SfButton button = sender as SfButton;
			try
			{
				var tripRecord = App.Database.GetBusTrip();
				var busTrip = new BusTrip();
				if (tripRecord == null || tripRecord.EndTime != null)
				{
					busTrip.Id = Guid.NewGuid().ToString();
					busTrip.DriverId = Settings.SessionUserItem.DriverId;
					busTrip.TruckId = Settings.SessionUserItem.TruckId;
					busTrip.Uploaded = false;
					Settings.TripRecordID = busTrip.Id;
				}
				else
				{
					busTrip = tripRecord;
				}
				// Uses the last known fix, not a new reading. A null result throws on the property
				// access, and the catch below reports it without saving.
				var GeoLoc = await Geolocation.GetLastKnownLocationAsync();
				switch (button.Text)
				{
					case "Start":
						busTrip.StartTime = DateTime.Now;
						// Stored as "latitude,longitude", for example 3.1 and 101.6 give
						// "3.1,101.6".
						busTrip.StartGeoLoc = GeoLoc.Latitude.ToString() + "," + GeoLoc.Longitude.ToString();
						break;
					case "End":
						busTrip.EndTime = DateTime.Now;
						busTrip.EndGeoLoc = GeoLoc.Latitude.ToString() + "," + GeoLoc.Longitude.ToString();
						break;
				}
				// Text other than "Start" or "End" still saves the trip, without any time being
				// set.
				App.Database.SaveBusTrip(busTrip);
			}
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
			}
			// Runs even after an error, so the label always reflects the stored
			// Settings.StartEndStatus.
			StartEndButton.Text = Settings.StartEndStatus;
		}

		/// <summary>
		/// The task completes once the scanner page is pushed, not when a code is scanned. The
		/// check-in is posted later from the scan handler, and its result is not reported to the
		/// caller.
		/// </summary>
		private async Task ScanAttendanceQRCode()
		{
			try
			{
				ZXingScannerPage scanPage = new ZXingScannerPage();
				await Navigation.PushAsync(scanPage);
				// The handler is attached after the scanner page is pushed. The first result stops
				// analysis, pops the scanner and posts the code as a check-in.
				scanPage.OnScanResult += (result) =>
				{
					scanPage.IsAnalyzing = false;
					Device.BeginInvokeOnMainThread(async () =>
					{
						await Navigation.PopAsync();
						await CallAttendanceWebService(result.Text);
					});

				};
			}
			catch
			{
				// This catch only covers creating and pushing the scanner. Failures during the
				// post are caught and shown inside CallAttendanceWebService.
				await DisplayAlert("Scan Failed", "Please try again", "OK");
			}
		}

		/// <summary>
		/// Posts the attendance payload and returns whether the server answered IsGood. The menu is
		/// reloaded whether the answer is good or bad, because the Attendance item's Action and
		/// summaries can change. An exception shows an alert and returns false without reloading.
		/// </summary>
		private async Task<bool> CallAttendanceWebService(string qrString)
		{
			try
			{
				// A scanned value prefixed with "ATT|" has those four characters removed, for
				// example "ATT|GATE01" is posted as "GATE01". Any other value is posted as is.
				if (qrString.Contains("|") && qrString.Split("|")[0] == "ATT")
				{
					qrString = qrString.Remove(0, 4);
				}
				string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, qrString,
																										Settings.SessionBaseURI,
																										ControllerUtil.postCheckInURL(),
																										this);
				clsResponse resp = JsonConvert.DeserializeObject<clsResponse>(response);
				if (resp.IsGood)
				{
					GetMainMenu();
					return true;
				}
				GetMainMenu();
				return false;
			}
			catch (Exception ex)
			{
				await DisplayAlert("Error", ex.Message, "OK");
				return false;
			}
		}
	}
}
