/*
 * Looks up the equipment id typed in the entry when the user completes it and shows the server's
 * record: its caption in bold, then its summary rows and detail rows, each as "Caption: Value", or
 * the value alone when the caption is empty.
 */
using System;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace EvnoTro.FleetScreen
{
    /// <summary>
    /// Looks up the equipment id entered and shows what the server holds on it.
    /// </summary>
    public partial class EquipmentInquiry : ContentPage
    {
        public EquipmentInquiry()
        {
            InitializeComponent();
        }

        async void Handle_Completed(object sender, EventArgs e)
        {
            try
            {
                // Old output is cleared before the empty check, so an empty query also leaves the
                // result area blank.
                equipmentDesc.Children.Clear();
                if (string.IsNullOrEmpty(equipmentEntry.Text))
                {
                    await DisplayAlert("Error", "Please fill in all the field.", "OK");
                    return;
                }
                // The typed text is passed to the URL builder as entered, with no trimming.
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getEquipmentInquiryURL(equipmentEntry.Text), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    clsDataRow equipment = JObject.Parse(response)["Result"].ToObject<clsDataRow>();
                    equipmentDesc.Children.Add(new Label { Text = equipment.Caption, FontAttributes = FontAttributes.Bold });
                    // Summary rows come before detail rows; if either list is null, the labels
                    // added so far stay and the error alert follows.
                    foreach (clsCaptionValue row in equipment.Summary)
                        equipmentDesc.Children.Add(new Label { Text = string.IsNullOrEmpty(row.Caption) ? row.Value : row.Caption + ": " + row.Value });
                    foreach (clsCaptionValue row in equipment.Details)
                        equipmentDesc.Children.Add(new Label { Text = string.IsNullOrEmpty(row.Caption) ? row.Value : row.Caption + ": " + row.Value });
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
