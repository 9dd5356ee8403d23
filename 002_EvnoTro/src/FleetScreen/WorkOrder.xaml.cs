/*
 * First step of a three-step work order flow: it loads new-work-order details from the session web
 * service, shows the equipment and last service date, and fills a service-type picker. The
 * picker's source is built from serviceTypeList in order, so a picker index names the matching
 * type, and the selection handler stores that index for both buttons to use. Each button checks
 * the odometer and vendor reference against the chosen type, then moves on either to the issue
 * checklist or straight to the remarks step.
 */
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using EvnoTro.Models;
using Syncfusion.XForms.ComboBox;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvnoTro.FleetScreen
{
    public partial class WorkOrder : ContentPage
    {
        /// <summary>
        /// Index into serviceTypeList of the chosen type, set on each picker change; -1 when
        /// nothing is selected.
        /// </summary>
        private int selectedIndex;
        private List<string> serviceTypeListDescription = new List<string>();
        /// <summary>
        /// Issues from the server, keyed by their position as a string, so the first is "0", the
        /// second "1", and so on; handed on to the checklist step.
        /// </summary>
        private List<clsKeyValue> issueList = new List<clsKeyValue>();
        private List<clsWorkOrderType> serviceTypeList = new List<clsWorkOrderType>();

        public WorkOrder()
        {
            InitializeComponent();
            Title = string.IsNullOrEmpty(Settings.WorkOrderID) ? "Work Order (1/3)" : "WO # " + Settings.WorkOrderID + " (1/3)";
            // Not awaited: the constructor returns at once and the fields fill in when the
            // response arrives.
            GetData();
        }

        private async void GetData()
        {
            try
            {
                equipmentEntry.Text = Settings.EquipmentID;
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getNewWorkOrderDetailsURL(), this);
                clsResponse list = JsonConvert.DeserializeObject<clsResponse>(response);
                // Only a good response fills the fields; otherwise the picker stays empty, with no
                // message.
                if (response != null && list.IsGood)
                {
                    // The payload sits under the "Result" key of the same JSON, so the text is
                    // parsed a second time to read it.
                    clsWorkOrderNew woObj = JObject.Parse(response)["Result"].ToObject<clsWorkOrderNew>();
                    if (woObj.LastServiceDate != null)
                    {
                        // Shows day, abbreviated month name and four-digit year; a missing date
                        // shows as N/A instead.
                        lastServiceEntry.Text = woObj.LastServiceDate.Value.ToString("dd MMM yyyy");
                    }
                    else
                    {
                        lastServiceEntry.Text = "N/A";
                    }
                    for (int i = 0; i < woObj.IssueList.Count; i++)
                    {
                        clsKeyValue obj = new clsKeyValue()
                        {
                            Key = i.ToString(),
                            Value = woObj.IssueList[i]
                        };
                        issueList.Add(obj);
                    }

                    // Descriptions are added in list order so that picker position i names
                    // serviceTypeList[i].
                    serviceTypeList = woObj.WOTypeList;
                    foreach (clsWorkOrderType i in serviceTypeList)
                    {
                        serviceTypeListDescription.Add(i.Description);
                    }
                    serviceTypeComboBox.ComboBoxSource = serviceTypeListDescription;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        private async void HandleSelection_Changed(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            // Kept in a field because the button handlers index serviceTypeList with it.
            selectedIndex = serviceTypeComboBox.SelectedIndex;
            // The disclaimer and the vendor reference highlight follow the chosen type. Light
            // yellow marks the vendor reference as required. A cleared type has neither.
            disclaimerLbl.Text = selectedIndex > -1 ? serviceTypeList[selectedIndex].Disclaimer : string.Empty;
            if (selectedIndex > -1 && serviceTypeList[selectedIndex].VendorRefMandatory)
            {
                vendorRefView.ContainerBackgroundColor = Color.LightYellow;
            }
            else
            {
                vendorRefView.ContainerBackgroundColor = Color.WhiteSmoke;
            }
        }

        private async void Handle_Clicked_Next(object sender, EventArgs e)
        {
            try
            {
                // Accepted when an odometer is entered, a type is picked, and the type either
                // needs a vendor reference that is filled in or needs none at all. Odometer text
                // such as "12.5" makes Convert.ToInt32 throw, and the catch shows that message.
                if (!string.IsNullOrEmpty(odometerEntry.Text) && serviceTypeComboBox.SelectedIndex > -1 && serviceTypeList[selectedIndex].VendorRefMandatory && !string.IsNullOrEmpty(vendorRefEntry.Text))
                {
                    // Goes to the issue checklist, handing over the issues loaded on this page.
                    await Navigation.PushAsync(new WorkOrder2(Convert.ToInt32(odometerEntry.Text), serviceTypeList[selectedIndex].Code, vendorRefEntry.Text, issueList));
                }
                else if (!string.IsNullOrEmpty(odometerEntry.Text) && serviceTypeComboBox.SelectedIndex > -1 && !serviceTypeList[selectedIndex].VendorRefMandatory)
                {
                    // A blank optional vendor reference is sent as an empty string rather than
                    // null.
                    string vref = "";
                    if (!string.IsNullOrEmpty(vendorRefEntry.Text))
                    {
                        vref = vendorRefEntry.Text;
                    }
                    else
                    {
                        vref = "";
                    }
                    await Navigation.PushAsync(new WorkOrder2(Convert.ToInt32(odometerEntry.Text), serviceTypeList[selectedIndex].Code, vref, issueList));
                }
                else
                {
                    await DisplayAlert("Error", "Please fill in all the field.", "OK");
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        private async void Handle_Clicked_EnterRemarks(object sender, EventArgs e)
        {
            try
            {
                // Same checks as the Next button, but the odometer is parsed with int.Parse.
                if (!string.IsNullOrEmpty(odometerEntry.Text) && serviceTypeComboBox.SelectedIndex > -1 && serviceTypeList[selectedIndex].VendorRefMandatory && !string.IsNullOrEmpty(vendorRefEntry.Text))
                {
                    // Skips the checklist, so the remarks step gets null instead of an issue list.
                    await Navigation.PushAsync(new WorkOrder3(null, int.Parse(odometerEntry.Text), vendorRefEntry.Text, serviceTypeList[selectedIndex].Code));
                }
                else if (!string.IsNullOrEmpty(odometerEntry.Text) && serviceTypeComboBox.SelectedIndex > -1 && !serviceTypeList[selectedIndex].VendorRefMandatory)
                {
                    string vref = "";
                    if (!string.IsNullOrEmpty(vendorRefEntry.Text))
                    {
                        vref = vendorRefEntry.Text;
                    }
                    else
                    {
                        vref = "";
                    }
                    await Navigation.PushAsync(new WorkOrder3(null, int.Parse(odometerEntry.Text), vref, serviceTypeList[selectedIndex].Code));

                }
                else
                {
                    await DisplayAlert("Error", "Please fill in all the field.", "OK");
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
