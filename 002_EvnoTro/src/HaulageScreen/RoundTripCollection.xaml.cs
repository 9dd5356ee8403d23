/*
 * Loads the new-round-trip data for the job, filling the type size, operator and location pickers
 * and the weighbridge prefixes. It fills the ticket entry from the popup's one-shot message. On
 * confirm it requires the container, ticket and location, then posts a clsRoundTrip keyed by the
 * job id and closes the page on success.
 */
using System;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace EvnoTro.HaulageScreen
{
    /// <summary>
    /// The round-trip container collected for a job: its container, seal, type size, operator,
    /// location and weighbridge ticket (from WBTicketPopup's "PopUpData"), saved as a clsRoundTrip.
    /// </summary>
    public partial class RoundTripCollection : ContentPage
    {
        readonly string jobId;
        /// <summary>
        /// Starts as an empty object so the field is not null if WBTicket_Clicked runs before the
        /// server data arrives.
        /// </summary>
        clsRoundTripNew roundTrip = new clsRoundTripNew();

        public RoundTripCollection(string jobId)
        {
            InitializeComponent();
            this.jobId = jobId;
            // PageContent is not awaited, so the pickers fill after the page appears.
            PageContent();
        }

        async void PageContent()
        {
            try
            {
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getNewRoundTripURL(jobId), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    roundTrip = JObject.Parse(response)["Result"].ToObject<clsRoundTripNew>();
                    typeSizePicker.ItemsSource = roundTrip.TypeSizeList;
                    operatorPicker.ItemsSource = roundTrip.OperatorList;
                    locationPicker.ItemsSource = roundTrip.LocationList;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void WBTicket_Clicked(object sender, EventArgs e)
        {
            // Listens for a single ticket and unsubscribes on receipt, so later "PopUpData"
            // messages leave this entry alone.
            MessagingCenter.Subscribe<string>(this, "PopUpData", (ticket) =>
            {
                wbTicketEntry.Text = ticket;
                MessagingCenter.Unsubscribe<string>(this, "PopUpData");
            });
            await PopupNavigation.Instance.PushAsync(new WBTicketPopup(roundTrip.WBPrefixList));
        }

        async void Confirm_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Only the container, ticket and location are mandatory; the seal, type size and
                // operator may be left empty.
                if (string.IsNullOrEmpty(containerEntry.Text) || string.IsNullOrEmpty(wbTicketEntry.Text) || locationPicker.SelectedIndex < 0)
                {
                    await DisplayAlert("Error", "Please fill in all the mandatory field.", "OK");
                    return;
                }

                // The container and seal are uppercased, and an unselected type size or operator
                // is sent as "". The string casts expect those picker lists to hold strings, while
                // the location list holds clsDeliveryLocation and sends its Code.
                clsRoundTrip data = new clsRoundTrip
                {
                    DeliveryProcessId = jobId, ContainerNo = containerEntry.Text.ToUpper(), SealNo = (sealEntry.Text ?? "").ToUpper(), IsEmpty = emptyCheckBox.IsChecked,
                    TypeSize = (string)typeSizePicker.SelectedItem ?? "", OperatorCode = (string)operatorPicker.SelectedItem ?? "",
                    LocationId = ((clsDeliveryLocation)locationPicker.SelectedItem).Code, WBTicketNo = wbTicketEntry.Text
                };
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, data, Settings.SessionBaseURI, ControllerUtil.postSaveRoundTripURL(), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    await DisplayAlert("Success", "Round trip recorded successfully.", "OK");
                    await Navigation.PopAsync();
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
