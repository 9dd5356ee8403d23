/*
 * Loads a trip for the id from the server, shows its captions and location choices, and locks or
 * reveals the start and end fields by whether the trip already has an Id. Saving fills in the half
 * that is due (start for a new trip, end for a held one) with the time, odometer, location name
 * and position, then posts the whole trip. The loaded trip is kept in one field that both methods
 * share.
 */
using System;
using System.Linq;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace EvnoTro.HaulageScreen
{
    /// <summary>
    /// One log book trip: a new one (id "") records its start, one the server holds records its end.
    /// </summary>
    public partial class LogEntry : ContentPage
    {
        /// <summary>
        /// Stays null until GetData succeeds, and btnSave_Clicked ignores taps until then.
        /// </summary>
        clsTrip trip;

        public LogEntry(string id, string name)
        {
            InitializeComponent();
            StackLayout titleStackLayout = new StackLayout();
            titleStackLayout.Children.Add(new Label { FontSize = 15, Text = name, TextColor = Color.White });
            titleStackLayout.Children.Add(new Label { FontSize = 10, Text = Settings.SubTitle, TextColor = Color.White });
            NavigationPage.SetTitleView(this, titleStackLayout);
            // GetData is not awaited, so the page shows before the trip arrives.
            GetData(id);
        }

        async void GetData(string id)
        {
            try
            {
                string jsonData = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getLogEntryURL(id), this);
                if (JsonConvert.DeserializeObject<clsResponse>(jsonData).IsGood)
                {
                    trip = JObject.Parse(jsonData)["Result"].ToObject<clsTrip>();
                    // A caption with an empty Caption shows its Value alone; otherwise it shows
                    // "Caption : Value".
                    foreach (clsCaptionValue caption in trip.Captions.Where(c => c.Display))
                        labelStackLayout.Children.Add(new Label { Text = caption.Caption == "" ? caption.Value : caption.Caption + " : " + caption.Value, FontAttributes = FontAttributes.Bold });
                    // Both pickers list the location values as strings, which is why the save
                    // casts SelectedItem to string.
                    startLocationPicker.ItemsSource = trip.LocationList.Select(l => l.Value).ToList();
                    endLocationPicker.ItemsSource = trip.LocationList.Select(l => l.Value).ToList();
                    startOdometerEntry.Text = trip.StartOdometer?.ToString();
                    startLocationPicker.SelectedItem = trip.StartLocationName;
                    // A trip counts as started when the server returns a non-empty Id; the start
                    // fields are then locked and the end section shown.
                    bool started = !string.IsNullOrEmpty(trip.Id);
                    startOdometerEntry.IsEnabled = startLocationPicker.IsEnabled = !started;
                    endStackLayout.IsVisible = started;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void btnSave_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (trip == null)
                    return;
                // Uses the same Id rule as GetData to choose whether this save records the start
                // or the end.
                bool started = !string.IsNullOrEmpty(trip.Id);
                Entry odometerEntry = started ? endOdometerEntry : startOdometerEntry;
                Picker locationPicker = started ? endLocationPicker : startLocationPicker;
                // The chosen half needs a whole-number odometer and a selected location; for
                // example "1200.5" or an empty entry fails int.TryParse and shows the message.
                if (!int.TryParse(odometerEntry.Text, out int odometer) || locationPicker.SelectedIndex < 0)
                {
                    await DisplayAlert("Error", Settings.Language.Equals("English") ? "Please fill in all the field." : "Sila isi semua data yang diperlukan.", "OK");
                    return;
                }
                if (started)
                {
                    trip.EndTime = DateTime.Now;
                    trip.EndOdometer = odometer;
                    trip.EndLocationName = (string)locationPicker.SelectedItem;
                    // Stores the position string as getPositionAsync returns it, taken at the
                    // moment of saving.
                    trip.EndGeoLoc = ControllerUtil.getPositionAsync(false);
                }
                else
                {
                    trip.StartTime = DateTime.Now;
                    trip.StartOdometer = odometer;
                    trip.StartLocationName = (string)locationPicker.SelectedItem;
                    trip.StartGeoLoc = ControllerUtil.getPositionAsync(false);
                }
                // The whole trip is posted, so saving a start sends the start fields with the Id
                // still empty.
                string jsonData = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, trip, Settings.SessionBaseURI, ControllerUtil.postSaveLogEntryURL(), this);
                if (JsonConvert.DeserializeObject<clsResponse>(jsonData).IsGood)
                {
                    await DisplayAlert("Success", "Record saved successfully.", "OK");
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
