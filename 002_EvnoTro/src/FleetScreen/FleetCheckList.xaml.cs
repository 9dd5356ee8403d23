/*
 * A Xamarin.Forms page that fetches check list entries from a web service, shows them through a
 * CheckListViewModel and, on confirm, sends the unselected entries to CheckList2. The
 * parameterless constructor loads the list at once and blocks back navigation. The other
 * constructor first calls recordURL and may ask the user whether to go on before loading. The
 * checkItems list is shared: displayData fills it for binding, and fleet_toNextPage clears and
 * refills it with the entries passed to the next page.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Net.Http;
using EvnoTro.Models;
using Newtonsoft.Json;
using EvnoTro.Utils;
using Newtonsoft.Json.Linq;

namespace EvnoTro.FleetScreen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FleetCheckList : ContentPage
    {
        ListItems item;
        /// <summary>
        /// Holds key/value pairs where Key is the category and Value is the entry name, both for
        /// the view model and for the next page.
        /// </summary>
        List<clsKeyValue> checkItems = new List<clsKeyValue>();
        string recordURL;
        /// <summary>
        /// Read by OnBackButtonPressed; each constructor sets it explicitly, so this initial value
        /// is always overwritten.
        /// </summary>
        bool shouldLeave = true;
        public FleetCheckList()
        {
            InitializeComponent();
            shouldLeave = false;
            StackLayout title = new StackLayout{ };
            Label titleLabel = new Label
            {
                Text = "Check List",
                TextColor = Color.White,
                FontSize = 15
            };
            Label subTitleLabel = new Label
            {
                Text = Ultis.Settings.SubTitle,
                TextColor = Color.White,
                FontSize = 10
            };
            title.Children.Add(titleLabel);
            title.Children.Add(subTitleLabel);
            NavigationPage.SetTitleView(this, title);
            // Together with shouldLeave = false, this leaves the page with no back route, so the
            // user must go forward through the confirm handler.
            NavigationPage.SetHasBackButton(this, false);

            // displayData is async void, so the constructor returns before the list arrives and
            // the binding is set later.
            displayData();
        }

        public FleetCheckList(ListItems items, string recordUri)
        {
            item = items;
            InitializeComponent();
            shouldLeave = true;
            recordURL = recordUri;
            StackLayout title = new StackLayout{ };
            Label titleLabel = new Label
            {
                Text = "Check List",
                TextColor = Color.White,
                FontSize = 15
            };
            Label subTitleLabel = new Label
            {
                Text = Ultis.Settings.SubTitle,
                TextColor = Color.White,
                FontSize = 10
            };
            title.Children.Add(titleLabel);
            title.Children.Add(subTitleLabel);
            NavigationPage.SetTitleView(this, title);
            fleet_checkList.VerticalScrollBarVisibility = ScrollBarVisibility.Never;
            GetData();
        }
        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the hardware back press and keeps the page; calling the base
            // handler and returning false lets navigation proceed.
            if(shouldLeave == true)
            {
                base.OnBackButtonPressed();
                return false;
            }
            return true;
        }
        async void GetData()
        {
            try
            {
                // A null response skips all handling, so the page stays empty with the confirm
                // icon hidden.
                var response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Ultis.Settings.SessionBaseURI, recordURL, this);

                if (response != null)
                {
                    var dataResponse = JsonConvert.DeserializeObject<clsResponse>(response);

                    // A non-empty Result is treated as a question for the user: YES loads the
                    // list, NO pops this page. An empty Result loads the list without asking.
                    if (dataResponse.Result != "")
                    {
                        var answer = await DisplayAlert("Info", dataResponse.Result, "YES", "NO");
                        if (answer)
                        {
                            displayData();
                        }
                        else
                        {
                            await Navigation.PopAsync();
                        }
                    }
                    else
                    {
                        displayData();
                    }
                }
            }
            catch(Exception exception)
            {
                await DisplayAlert("Error", exception.Message, "OK");
            }
        }

        async void displayData()
        {
            try
            {
                var response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Ultis.Settings.SessionBaseURI, ControllerUtil.getNewFleetCheckListURL(""), this);

                if (response != null)
                {
                    // When IsGood is false no binding is set, but the confirm icon below is still
                    // shown.
                    if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                    {
                        // The raw JSON is parsed a second time because Result here is read as a
                        // list of key/value pairs.
                        var result = Newtonsoft.Json.Linq.JObject.Parse(response)["Result"].ToObject<List<clsKeyValue>>();
                        for (int i = 0; i < result.Count; i++)
                        {
                            string category = result[i].Key;
                            string name = result[i].Value;
                            // Entries are appended to whatever checkItems already holds; it is not
                            // cleared here.
                            checkItems.Add(new clsKeyValue(category, name));
                        }
                        BindingContext = new CheckListViewModel(checkItems);
                    }
                    fleet_confirm_icon.IsVisible = true;
                    fleet_checkList.VerticalScrollBarVisibility = ScrollBarVisibility.Never;
                }
            }
            catch (Exception exception)
            {
                await DisplayAlert("Error", exception.Message, "OK");
            }
        }
        public async void fleet_toNextPage(object sender, EventArgs e)
        {
            // Cleared first so the list passed on holds only this confirm's unselected entries. If
            // this handler runs twice, the second run does not include the first run's entries.
            checkItems.Clear();
            try
            {
                // CheckedList is read from the view model type, not from the BindingContext
                // instance. Only entries with IsSelected false are collected.
                foreach (var item in CheckListViewModel.CheckedList)
                {
                    if (item.IsSelected == false)
                    {
                        checkItems.Add(new clsKeyValue(item.Category, item.Name));
                    }
                }
                var response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Ultis.Settings.SessionBaseURI, ControllerUtil.getDownloadMenuURL(), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    // Result is read as a clsLogin, and only its CheckListLinkId is used, as the
                    // second argument to CheckList2.
                    var login = Newtonsoft.Json.Linq.JObject.Parse(response)["Result"].ToObject<clsLogin>();

                    await Navigation.PushAsync(new CheckList2(checkItems, login.CheckListLinkId));
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a bad or missing response, shows an alert and leaves the
                // user on this page.
                await DisplayAlert("Error", ex.Message, "Ok");
            }
        }
    }
}
