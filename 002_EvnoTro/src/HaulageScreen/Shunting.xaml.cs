/*
 * Joins and uppercases the container prefix and number, then checks the check digit against
 * Settings.HLGContainerNoCheck and checks GPS when the session asks for it. The shunt for the
 * session's truck and the entered trailer is saved through a GET request. Each saved container is
 * added to a list that lives only as long as this page.
 */
using System;
using System.Collections.ObjectModel;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace EvnoTro.HaulageScreen
{
    /// <summary>
    /// Records each container the session's truck shunts, on the trailer given; the list shows the
    /// containers saved on this visit.
    /// </summary>
    public partial class Shunting : ContentPage
    {
        /// <summary>
        /// Holds only containers saved on this visit, and a new page starts with it empty.
        /// </summary>
        readonly ObservableCollection<string> containerItemList = new ObservableCollection<string>();

        public Shunting(string name)
        {
            InitializeComponent();
            StackLayout titleStackLayout = new StackLayout();
            titleStackLayout.Children.Add(new Label { FontSize = 15, Text = name, TextColor = Color.White });
            titleStackLayout.Children.Add(new Label { FontSize = 10, Text = Settings.SubTitle, TextColor = Color.White });
            NavigationPage.SetTitleView(this, titleStackLayout);
            lastUpdateListView.ItemsSource = containerItemList;
        }

        async void Confirm(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(trailerIdEntry.Text) || string.IsNullOrEmpty(containerPrefix.Text) || string.IsNullOrEmpty(containerNumber.Text))
                {
                    await DisplayAlert("Error", Settings.Language.Equals("English") ? "Please fill in all the field." : "Sila isi semua data yang diperlukan.", "OK");
                    return;
                }
                // Both parts are trimmed before joining, so " abcu" and "1234567 " become
                // "ABCU1234567".
                string containerNo = (containerPrefix.Text.Trim() + containerNumber.Text.Trim()).ToUpper();
                // A wrong check digit is saved, asked or refused as Settings.HLGContainerNoCheck says, as on MT Repo.
                if (!new clsCommonFunc().CheckContainerDigit(containerNo))
                {
                    // "Block" refuses and "Allow" asks; any other value saves without asking.
                    if (Settings.HLGContainerNoCheck == "Block")
                    {
                        await DisplayAlert("Error", "Invalid container check digit!", "OK");
                        return;
                    }
                    if (Settings.HLGContainerNoCheck == "Allow" && !await DisplayAlert("Error", "Invalid container check digit, continue?", "Yes", "No"))
                        return;
                }
                if (Settings.SessionUserItem.GetGPS && !await DependencyService.Get<CommonFunctionInterface>().ValidateGPSAtConfirm(this))
                    return;

                // The save is a GET whose URL carries the container, the session truck and the
                // trimmed, uppercased trailer.
                string jsonData = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI,
                    ControllerUtil.getSaveShuntingURL(containerNo, Settings.SessionUserItem.TruckId, trailerIdEntry.Text.Trim().ToUpper()), this);
                if (JsonConvert.DeserializeObject<clsResponse>(jsonData).IsGood)
                {
                    await DisplayAlert("Success", "Record added successfully.", "OK");
                    // The container fields are cleared but the trailer is kept, so the next
                    // container on the same trailer needs only a new prefix and number.
                    containerItemList.Add(containerNo);
                    containerPrefix.Text = "";
                    containerNumber.Text = "";
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
