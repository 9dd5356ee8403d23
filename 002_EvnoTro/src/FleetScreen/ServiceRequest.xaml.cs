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

        async void HandleSelection_Changed(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            Syncfusion.XForms.ComboBox.SfComboBox currentComboBox = sender as Syncfusion.XForms.ComboBox.SfComboBox;
            switch (currentComboBox.StyleId)
            {
                case "brandComboBox":
                    if (currentComboBox.SelectedValue == null)
                        break;
                    string getModelResponse = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getModelFromBrandURL(currentComboBox.SelectedValue.ToString()), this);
                    var getModelObj1 = JsonConvert.DeserializeObject<clsResponse>(getModelResponse);
                    if(getModelObj1.IsGood == true)
                    {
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

        async void Handle_Clicked(object sender, EventArgs e)
        {
            try
            {
                Syncfusion.XForms.Buttons.SfButton currentButton = sender as Syncfusion.XForms.Buttons.SfButton;
                switch (currentButton.StyleId)
                {
                    case "btnCheckRegNo":
                        string getOrderListResponse = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getCheckRegNo(regNoEntry.Text), this);
                        var getOrderListObj1 = JsonConvert.DeserializeObject<clsResponse>(getOrderListResponse);
                        if (getOrderListObj1.IsGood == true)
                        {
                            var dataResult = JObject.Parse(getOrderListResponse)["Result"];
                            var getOrderListObj = dataResult.ToObject<clsServiceRequest>();
                            var brandLists = getOrderListObj.DataList.BrandList;

                            brandComboBox.ComboBoxSource = brandLists;
                            brandStackLayout.IsVisible = true;
                            modelStackLayout.IsVisible = true;
                            variantInputLayout.IsVisible = true;
                            odometerInputLayout.IsVisible = true;
                            contactNoInputLayout.IsVisible = true; 
                            btnCheckContactNo.IsVisible = true;

                            brandComboBox.Focus();
                            modelComboBox.Focus();
                        }
                        break;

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
