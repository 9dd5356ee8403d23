/*
 * Runs a page where a driver records empty containers against a job. The constructor builds the
 * title and list template, stores the job and truck IDs, and loads the job summary and type/size
 * choices from the web service. Leaving the trailer field validates the trailer, then locks or
 * unlocks the container fields and the confirm button. Confirm checks the inputs and the container
 * check digit, optionally validates GPS, then saves through the service. On success the entry is
 * appended to an on-screen list, the container fields are cleared and the job data is reloaded.
 * The jobClosed flag, set while loading, keeps confirm disabled across later enable calls.
 */
using System;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using EvnoTro.Models;
using EvnoTro.Ultis;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using EvnoTro.Utils;

namespace EvnoTro.HaulageScreen
{
    public partial class MTRepo : ContentPage
    {
        public MTRepo(string jobID, string truckID)
        {
            InitializeComponent();
            // Each list row binds to the item itself (path "."), because containerItemList holds
            // plain strings. The rows are drawn in black.
            DataTemplate dT = new DataTemplate(typeof(TextCell));
            dT.SetBinding(TextCell.TextProperty, ".");
            dT.SetValue(TextCell.TextColorProperty, Color.Black);

            lastUpdateListView.ItemTemplate = dT;

            StackLayout titleStackLayout = new StackLayout();
            Label lblTitle = new Label { FontSize = 15, Text = "MT Repo", TextColor = Color.White };
            Label lblSubTitle = new Label { FontSize = 10, Text = EvnoTro.Ultis.Settings.SubTitle, TextColor = Color.White };

            titleStackLayout.Children.Add(lblTitle);
            titleStackLayout.Children.Add(lblSubTitle);

            NavigationPage.SetTitleView(this, titleStackLayout);

            // These are stored so Confirm and FinalConfirm can reuse them. Confirm refuses to
            // proceed while publicTruckID is empty.
            publicJobID = jobID;
            publicTruckID = truckID;

            // GetData is async void, so the constructor returns before the summary and type/size
            // list arrive. Failures show up as alerts, not as exceptions to the caller.
            GetData(jobID);

        }

        protected override void OnAppearing()
        {
            // Focus starts on the trailer field, since its Unfocused handler decides whether the
            // container fields and confirm are usable.
            trailerIdEntry.Focus();
        }

        async void GetData(string jobID)
        {
            try
            {
                // Clearing first means a reload after a save replaces the summary labels instead
                // of adding a second set.
                labelStackLayout.Children.Clear();
                string jsonData = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, EvnoTro.Ultis.Settings.SessionBaseURI, ControllerUtil.getMTRepoURL(jobID), this);
                // The JSON is read twice: once into clsResponse for the IsGood flag, then as a
                // JObject to turn the "Result" node into the model. When IsGood is false the page
                // stays empty and no alert appears.
                clsResponse response = JsonConvert.DeserializeObject<clsResponse>(jsonData);
                if (response.IsGood)
                {
                    JObject resultJOb = JObject.Parse(jsonData);
                    clsMTRepoModel mtRepo = resultJOb["Result"].ToObject<clsMTRepoModel>();

                    string summary = "";
                    // Each displayed row becomes its own bold label. With Caption "Status" and
                    // Value "Open" the text is "Status : Open"; with an empty caption it is just
                    // "Open".
                    foreach (clsCaptionValue temp in mtRepo.Summary)
                    {
                        if (temp.Display)
                        {
                            if (temp.Caption != "")
                            {
                                summary = temp.Caption + " : " + temp.Value;
                            }
                            else
                            {
                                summary = temp.Value;
                            }

                            Label summaryLabel = new Label { Text = summary, FontAttributes = FontAttributes.Bold };

                            labelStackLayout.Children.Add(summaryLabel);
                        }

                        // A "Closed" value in any summary row, shown or hidden, disables confirm,
                        // and a later trailer check or EnableAllitem(true) leaves it disabled.
                        if (string.Equals(temp.Value, "Closed", StringComparison.CurrentCultureIgnoreCase))
                        {
                            jobClosed = true;
                            confirm_icon.IsEnabled = false;
                            confirm_icon.Source = "confirmDisable.png";
                        }
                    }

                    // When the list holds exactly one entry, that entry is preselected so the
                    // driver need not pick it.
                    this.typeSizeComboBox.ComboBoxSource = mtRepo.TypeSizeList;

                    if (mtRepo.TypeSizeList.Count == 1)
                    {
                        typeSizeComboBox.Text = mtRepo.TypeSizeList[0];
                    }
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        void trailerIdEntry_TextChanged(object sender, EventArgs e)
        {
            // Writing the upper-cased text back raises TextChanged again. On that second pass the
            // text is already upper-case, so the same value is written.
            string convertText = ((Entry)sender).Text.ToUpper();
            ((Entry)sender).Text = convertText;
        }

        async void trailerIdEntry_Unfocused(object sender, FocusEventArgs e)
        {
            try
            {
                // An empty trailer field skips validation and leaves every field's enabled state
                // as it was.
                if (!string.IsNullOrEmpty(trailerIdEntry.Text))
                {
                    string trailerId = trailerIdEntry.Text;
                    string jsonData = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, EvnoTro.Ultis.Settings.SessionBaseURI, ControllerUtil.getValidateTrailerIDURL(trailerId), this);
                    clsResponse response = JsonConvert.DeserializeObject<clsResponse>(jsonData);

                    if (response.IsGood)
                    {
                        JObject resultJOb = JObject.Parse(jsonData);
                        clsKeyCaptionValue jobValidate = resultJOb["Result"].ToObject<clsKeyCaptionValue>();

                        // A non-empty caption is shown as a message before the lock or unlock
                        // step, whatever the returned value.
                        if (!string.IsNullOrEmpty(jobValidate.Caption))
                        {
                            await DisplayAlert("", jobValidate.Caption, "OK");
                        }

                        // Value "B" locks the container fields and confirm and puts the driver back on
                        // the trailer field; any other value unlocks them, confirm only on a job not closed.
                        if (jobValidate.Value == "B")
                        {
                            EnableAllitem(false);
                            trailerIdEntry.Focus();
                            confirm_icon.IsEnabled = false;
                            confirm_icon.Source = "confirmDisable.png";
                        }
                        else
                        {
                            confirm_icon.IsEnabled = !jobClosed;
                            confirm_icon.Source = jobClosed ? "confirmDisable.png" : "confirm.png";
                            EnableAllitem(true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Enabling turns confirm back on only when jobClosed is false. Disabling turns off the
        /// prefix, number, type/size box and confirm together.
        /// </summary>
        async void EnableAllitem(bool enable)
        {
            if (enable)
            {
                containerPrefix.IsEnabled = true;
                containerNumber.IsEnabled = true;
                typeSizeComboBox.IsEnabled = true;
                confirm_icon.IsEnabled = !jobClosed;
                confirm_icon.Source = jobClosed ? "confirmDisable.png" : "confirm.png";
            }
            else
            {
                containerPrefix.IsEnabled = false;
                containerNumber.IsEnabled = false;
                typeSizeComboBox.IsEnabled = false;
                confirm_icon.IsEnabled = false;
                confirm_icon.Source = "confirmDisable.png";
            }
        }

        void containerPrefix_TextChanged(object sender, EventArgs e)
        {
            string convertText = ((Entry)sender).Text.ToUpper();
            ((Entry)sender).Text = convertText;

            // Four characters complete the prefix. For example, typing "abcd" becomes "ABCD" and
            // moves focus to the number field.
            if (convertText.Length == 4)
            {
                containerNumber.Focus();
            }
        }

        void containerNumber_TextChanged(object sender, EventArgs e)
        {
            // At seven characters the number field releases focus, ending entry of that field.
            if (containerNumber.Text.Length == 7)
            {
                containerNumber.Unfocus();
            }
        }

        async void HandleSelection_Changed(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
        }

        async void Confirm(object sender, EventArgs e)
        {
            try
            {
                // All four inputs and the truck ID must be non-empty. Otherwise a message in
                // English or Malay is shown, depending on Settings.Language.
                if (!string.IsNullOrEmpty(trailerIdEntry.Text) &&
                    !string.IsNullOrEmpty(containerPrefix.Text) && !string.IsNullOrEmpty(containerNumber.Text) &&
                    !string.IsNullOrEmpty(typeSizeComboBox.Text) &&
                    !string.IsNullOrEmpty(publicTruckID))
                {
                    // Prefix and number are trimmed and joined. For example, "ABCD" and "1234567"
                    // give "ABCD1234567", which is checked and saved as one string.
                    string containerPrefixNumber = containerPrefix.Text.Trim() + containerNumber.Text.Trim();
                    bool IsContainerNoValid = new clsCommonFunc().CheckContainerDigit(containerPrefixNumber);
                    if (IsContainerNoValid)
                    {
                        UpdateJob(containerPrefixNumber);
                    }
                    else
                    {
                        // An invalid check digit is handled by the HLGContainerNoCheck setting:
                        // "NoChecking" saves anyway, "Allow" plays a sound and asks, and "Block"
                        // plays a sound and refuses. Any other setting value does nothing.
                        if (Settings.HLGContainerNoCheck == "NoChecking")
                        {
                            UpdateJob(containerPrefixNumber);
                        }
                        else if (Settings.HLGContainerNoCheck == "Allow")
                        {
                            DependencyService.Get<IAudio>().PlayAudioFile("error.mp3");
                            if ((await DisplayAlert("Error", "Invalid container check digit, continue?", "Yes", "No")).Equals(true))
                            {
                                UpdateJob(containerPrefixNumber);
                            }
                        }
                        else if (Settings.HLGContainerNoCheck == "Block")
                        {
                            DependencyService.Get<IAudio>().PlayAudioFile("error.mp3");
                            await DisplayAlert("Error", "Invalid container check digit!", "OK");
                        }
                    }
                }
                else
                {
                    string lblEmptyAllText = Settings.Language.Equals("English") ?
                        "Please fill in all the field." : "Sila isi semua data yang diperlukan.";
                    await DisplayAlert("Error", lblEmptyAllText, "OK");
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void UpdateJob(string containerPrefixNumber)
        {
            try
            {
                // When the user's GetGPS flag is set, the save waits on the GPS check and is
                // dropped if that check returns false.
                if (EvnoTro.Ultis.Settings.SessionUserItem.GetGPS)
                {
                    if (await DependencyService.Get<CommonFunctionInterface>().ValidateGPSAtConfirm(this))
                    {
                        FinalConfirm(containerPrefixNumber);
                    }
                }
                else
                {
                    FinalConfirm(containerPrefixNumber);
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }

        }

        async void FinalConfirm(string containerPrefixNumber)
        {
            // The save is a GET call that carries the job, container, type/size, truck and trailer
            // values in the URL. When IsGood is false, nothing on screen changes.
            string jsonData = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, EvnoTro.Ultis.Settings.SessionBaseURI, ControllerUtil.getSaveMTRepoURL(publicJobID, containerPrefixNumber, typeSizeComboBox.Text, publicTruckID, trailerIdEntry.Text), this);

            clsResponse response = JsonConvert.DeserializeObject<clsResponse>(jsonData);
            if (response.IsGood)
            {
                string msg = Settings.Language.Equals("English") ?
                    "Record added successfully." : "Record telah ditambah.";
                await DisplayAlert("Success", msg, "OK");

                // The type/size text is read before the fields are cleared below, so each row
                // reads "ABCD1234567 / " followed by the chosen type/size.
                string showInList = containerPrefixNumber + " / " + typeSizeComboBox.Text;

                containerItemList.Add(showInList);
                // The list shows only containers saved while this page is open; it is not loaded
                // from the service.
                lastUpdateListView.ItemsSource = containerItemList;

                containerPrefix.Text = "";
                containerNumber.Text = "";
                typeSizeComboBox.Text = "";

                // The reload refreshes the summary and can set jobClosed. The trailer value and
                // its lock state are kept, so the next container can be entered at once.
                GetData(publicJobID);
                containerPrefix.Focus();
            }
        }

        /// <summary>
        /// Holds the display strings of containers saved on this page, newest last.
        /// </summary>
        ObservableCollection<string> containerItemList = new ObservableCollection<string>();

        List<string> typeSizeList;

        string publicJobID = "";
        string publicTruckID = "";
        /// <summary>
        /// Set to true once any loaded summary value reads "Closed"; nothing in this page sets it
        /// back to false.
        /// </summary>
        bool jobClosed;

        async void trailerIdEntry_Completed(object sender, EventArgs e)
        {
            // Pressing enter in the trailer field moves focus to the prefix, which also fires the
            // trailer's Unfocused validation.
            containerPrefix.Focus();
        }
    }
}
