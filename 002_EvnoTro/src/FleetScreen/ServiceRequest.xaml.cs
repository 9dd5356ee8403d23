/*
 * Drives the first screen of a service request, where fields are revealed step by step. The
 * registration number entry gets focus when the page appears. Checking the registration number
 * fills the brand combo box and shows the vehicle and contact fields. Choosing a brand then loads
 * that brand's models. Controls are identified by their StyleId, so both handlers branch on it.
 */
using System;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SignaturePad.Forms;

namespace EvnoTro.FleetScreen
{  
    public partial class ServiceRequest : ContentPage
    {
        public ServiceRequest()
        {   
            InitializeComponent();
            Title = "Service Request (1/3)";
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            regNoEntry.Focus();
        }

        /// <summary>
        /// One handler serves the combo boxes. Only brandComboBox does anything; a model selection
        /// falls through with no action.
        /// </summary>
        async void HandleSelection_Changed(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            Syncfusion.XForms.ComboBox.SfComboBox currentComboBox = sender as Syncfusion.XForms.ComboBox.SfComboBox;
            switch (currentComboBox.StyleId)
            {
                case "brandComboBox":
                    // A null selection, such as when the box is cleared, skips the lookup and
                    // leaves the model list as it was.
                    if (currentComboBox.SelectedValue == null)
                        break;
                    string getModelResponse = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getModelFromBrandURL(currentComboBox.SelectedValue.ToString()), this);
                    var modelResult = JsonConvert.DeserializeObject<clsResponse>(getModelResponse);
                    if(modelResult.IsGood == true)
                    {
                        // The Result array of model names replaces the model combo box's source. A
                        // failed response leaves the old list in place.
                        var getModelObj = JObject.Parse(getModelResponse)["Result"].ToObject<System.Collections.Generic.List<string>>();
                        modelComboBox.ComboBoxSource = getModelObj;
                    }           
                    break;
                case "modelComboBox":
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// One handler serves the buttons, switching on StyleId. Any exception from the service
        /// call or parsing is shown as an alert.
        /// </summary>
        async void Handle_Clicked(object sender, EventArgs e)
        {
            try
            {
                Syncfusion.XForms.Buttons.SfButton currentButton = sender as Syncfusion.XForms.Buttons.SfButton;
                switch (currentButton.StyleId)
                {
                    case "btnCheckRegNo":
                        string checkRegNoResponse = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getCheckRegNo(regNoEntry.Text), this);
                        var regNoResult = JsonConvert.DeserializeObject<clsResponse>(checkRegNoResponse);
                        if (regNoResult.IsGood == true)
                        {
                            var dataResult = JObject.Parse(checkRegNoResponse)["Result"];
                            // The Result is mapped to clsServiceRequest. Only its
                            // DataList.BrandList is used here, to fill the brand box.
                            var serviceRequest = dataResult.ToObject<clsServiceRequest>();
                            var brandLists = serviceRequest.DataList.BrandList;

                            brandComboBox.ComboBoxSource = brandLists;
                            brandStackLayout.IsVisible = true;
                            modelStackLayout.IsVisible = true;
                            variantInputLayout.IsVisible = true;
                            odometerInputLayout.IsVisible = true;
                            contactNoInputLayout.IsVisible = true; 
                            btnCheckContactNo.IsVisible = true;

                            // Focus moves to the brand box and then to the model box, so the model
                            // box ends up holding it.
                            brandComboBox.Focus();
                            modelComboBox.Focus();
                        }
                        break;

                    // Any button other than btnCheckRegNo reveals the customer name and IC number
                    // inputs without calling a service.
                    default:
                        customerNameInputLayout.IsVisible = true;
                        icNoInputLayout.IsVisible = true;
                        break;
                }
               
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
