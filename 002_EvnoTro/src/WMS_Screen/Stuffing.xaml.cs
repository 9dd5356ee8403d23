/*
 * Lists stuffing ports from a web service in a combo box, loads the container rows for the chosen
 * port into a list, and opens a details page when a row is tapped. The constructor builds a
 * two-line title and starts the port fetch. portList keeps the ports in the same order as the
 * combo box strings, so a selected index maps back to a port key. OnAppearing reloads the
 * containers whenever a port is already chosen, so coming back from the details page refreshes the
 * list. Each handler shows any exception in an alert.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using NavigationPage = Xamarin.Forms.NavigationPage;
using Page = Xamarin.Forms.Page;
using EvnoTro.Models;
using EvnoTro.Utils;
using EvnoTro.Ultis;
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
namespace EvnoTro.WMS_Screen
{
    public partial class Stuffing : ContentPage
    {
        /// <summary>
        /// Key/value pairs from the port request, in the order used to fill portComboBox;
        /// HandleSelection_Changed counts through this list to turn the selected index into a key.
        /// </summary>
        List<clsKeyValue> portList = new List<clsKeyValue>();

        public Stuffing()
        {
            InitializeComponent();
            StackLayout stack = new StackLayout();
            Label mainLbl = new Label
            {
                Text = "Stuffing",
                TextColor = Color.White,
                FontSize = 15
            };
            Label subLbl = new Label
            {
                Text = Settings.SubTitle,
                TextColor = Color.White,
                FontSize = 10
            };
            stack.Children.Add(mainLbl);
            stack.Children.Add(subLbl);
            NavigationPage.SetTitleView(this, stack);
            // GetPortList is async void, so the constructor returns before the ports arrive and
            // the combo box stays empty until the response is handled.
            GetPortList();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Null arguments are acceptable because the handler reads only
            // portComboBox.SelectedIndex, not sender or e.
            if (portComboBox.SelectedIndex > -1) HandleSelection_Changed(null, null);
        }

        private async void GetPortList()
        {
            try
            {
                List<string> portStringList = new List<string>();
                string response = await DependencyService.Get<CommonFunctionInterface>().
                    CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getStuffingPortList(), this);
                clsResponse result = JsonConvert.DeserializeObject<clsResponse>(response);
                if (result.IsGood)
                {
                    // The Result array is read from the raw JSON rather than from the deserialized
                    // response object.
                    portList = JObject.Parse(response)["Result"].ToObject<List<clsKeyValue>>();
                    foreach (var item in portList)
                    {
                        portStringList.Add(item.Value);
                    }
                    // When IsGood is false the combo box is left unchanged and no message is
                    // shown.
                    portComboBox.ComboBoxSource = portStringList;

                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        private async void HandleSelection_Changed(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            try
            {
                var portId = "";
                var index = portComboBox.SelectedIndex;
                var count = 0;
                // Walks to the selected position: index 2 yields the third pair's Key; with index
                // -1 nothing matches and portId stays empty, but the request below is then
                // skipped.
                foreach (var item in portList)
                {
                    if (count == index)
                    {
                        portId = item.Key;
                        break;
                    }
                    count++;
                }
                if (index > -1)
                {
                    string response = await DependencyService.Get<CommonFunctionInterface>().
                  CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getStuffingContainerList(portId), this);
                    clsResponse res = JsonConvert.DeserializeObject<clsResponse>(response);
                    if (res.IsGood)
                    {
                        containerList.ItemsSource = JObject.Parse(response)["Result"].ToObject<List<clsDataRow>>();
                    }
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        private async void containerList_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            try
            {
                var stuff = (clsDataRow)e.Item;
                // Details is passed on to the details page. Summary itself is searched only for the job
                // and order numbers.
                var jobNo = "";
                var orderNo = "";
                // A caption that is missing leaves its value empty; if one appears more than once,
                // the last value wins.
                foreach (var item in stuff.Summary)
                {
                    if (item.Caption == "JobNo") jobNo = item.Value;
                    else if (item.Caption == "OrderNo") orderNo = item.Value;
                }
                await Navigation.PushAsync(new StuffingDetails(stuff.Details, stuff.Id, stuff.Caption, orderNo, jobNo));
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
