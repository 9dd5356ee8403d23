/*
 * Shows a parcel in a popup. The constructor starts the lookup by the row's Id without waiting, so
 * the summary appears at once and the parcel rows are added when the response comes back.
 */
using System;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace EvnoTro.ZENVIVEL
{
    /// <summary>
    /// A carton's parcel row: its summary and the parcel the server holds under its id.
    /// </summary>
    public partial class ZENVIVELParcelPopUp : PopupPage
    {
        readonly ListItems parcelItem;

        public ZENVIVELParcelPopUp(ListItems item)
        {
            InitializeComponent();
            parcelItem = item;
            summaryLabel.Text = item.Summary;
            // GetParcel is async void; an error inside it is shown by its own catch, not thrown
            // here.
            GetParcel();
        }

        async void GetParcel()
        {
            try
            {
                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getParcelURL(parcelItem.Id), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    clsParcelModel parcel = JObject.Parse(response)["Result"].ToObject<clsParcelModel>();
                    // Rows are fixed in this order. Amount is formatted with two decimals, so 12.5
                    // shows as "12.50", while the other values use their default text.
                    string[] rows =
                    {
                        "Consignment No: " + parcel.ConsignmentNo, "Shipment No: " + parcel.ShipmentNo, "Tracking No: " + parcel.TrackingNo,
                        "Carton No: " + parcel.CartonNo, "Marking No: " + parcel.MarkingNo,
                        "L x W x H: " + parcel.Length + " x " + parcel.Width + " x " + parcel.Height,
                        "Volume: " + parcel.Volume, "Weight: " + parcel.Weight, "Amount: " + parcel.Amount.ToString("0.00")
                    };
                    foreach (string row in rows)
                        parcelDesc.Children.Add(new Label { Text = row });
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Any button closes the popup; nothing is saved.
        /// </summary>
        async void Handle_Clicked(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
        }
    }
}
