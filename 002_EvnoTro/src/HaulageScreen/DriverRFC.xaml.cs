/*
 * Reads the order id, container id, container number, date and remark from the form into an
 * RfcModel. It runs the model's own Validate and requires the three ids before posting to the
 * MiteRen base URL. On a good response it confirms and closes the page; any exception is shown as
 * an alert and the page stays open.
 */
using System;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using MiteRen.Models;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace EvnoTro.HaulageScreen
{
    /// <summary>
    /// The driver's request for change of a MiteRen order's container, sent to the partner API.
    /// </summary>
    public partial class DriverRFC : ContentPage
    {
        /// <summary>
        /// The title view stacks the page name over Settings.SubTitle in two white labels.
        /// </summary>
        public DriverRFC(string name)
        {
            InitializeComponent();
            StackLayout titleStackLayout = new StackLayout();
            titleStackLayout.Children.Add(new Label { FontSize = 15, Text = name, TextColor = Color.White });
            titleStackLayout.Children.Add(new Label { FontSize = 10, Text = Settings.SubTitle, TextColor = Color.White });
            NavigationPage.SetTitleView(this, titleStackLayout);
        }

        async void btnSubmit_Clicked(object sender, EventArgs e)
        {
            try
            {
                RfcModel rfc = new RfcModel
                {
                    OrderId = orderIdEntry.Text,
                    ContainerId = containerIdEntry.Text,
                    ContainerNo = containerNoEntry.Text,
                    RfcDate = rfcDatePicker.Date,
                    RfcRemark = remarkEditor.Text
                };
                rfc.Validate();
                // Only the three ids are required, and only against the empty string; the date and
                // remark are sent as they stand.
                if (rfc.OrderId == "" || rfc.ContainerId == "" || rfc.ContainerNo == "")
                {
                    // The English text is used only when Settings.Language is exactly "English";
                    // any other value gets the other text.
                    await DisplayAlert("Error", Settings.Language.Equals("English") ? "Please fill in all the field." : "Sila isi semua data yang diperlukan.", "OK");
                    return;
                }
                // A "/" is appended to the MiteRen base URL, and this goes there rather than to
                // the session URI the other screens use.
                string jsonData = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, rfc, Settings.MiteRenBaseURL + "/", ControllerUtil.postDriverRFCURL(), this);
                if (JsonConvert.DeserializeObject<clsResponse>(jsonData).IsGood)
                {
                    await DisplayAlert("Success", "Request for change sent.", "OK");
                    await Navigation.PopAsync();
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown by Validate also land here and are shown as an alert.
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
