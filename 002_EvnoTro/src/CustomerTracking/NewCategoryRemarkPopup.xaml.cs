/*
 * Collects an optional remark from the user and sends it, with the haulier code and ID given to
 * the constructor, as a GET web service call built by ControllerUtil.updatePODURL. If the response
 * reports success, the popup closes itself and broadcasts two refresh messages.
 */
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvnoTro.CustomerTracking
{
    public partial class NewCategoryRemarkPopup : PopupPage
    {
        public string HaulierCode;
        public string ID;
        public string FromPage;
        public NewCategoryRemarkPopup(string haulierCode, string id, string fromPage)
        {
            InitializeComponent();

            this.HaulierCode = haulierCode;
            this.ID = id;
            this.FromPage = fromPage;
        }

        public async void ConfirmReceive(object sender, EventArgs e)
        {
            var remarkStr = "";
            // A null or empty entry becomes an empty string, so the URL builder never receives
            // null.
            if (!string.IsNullOrEmpty(this.remarks.Text))
            {
                remarkStr = this.remarks.Text;
            }

            var url = ControllerUtil.updatePODURL(HaulierCode, ID, remarkStr);

            string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, url, this);

            clsResponse result = JsonConvert.DeserializeObject<clsResponse>(response);


            // When IsGood is not true, the popup stays open and no refresh messages are sent.
            if (result.IsGood == true)
            {
                await PopupNavigation.Instance.PopAsync();

                // Subscribers to this message get the ID, while the category refresh gets
                // FromPage.
                MessagingCenter.Send<App, string>((App)App.Current, "RefreshContainers", ID);
                MessagingCenter.Send<App, string>((App)App.Current, "RefreshCategory", FromPage);
            }
        }
    }
}
