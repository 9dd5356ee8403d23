/*
 * Shows allowance charge rows for one date and id, and saves the user's choices back. The
 * constructor sets a two-line title and lists the non-empty lines of the summary. It then starts
 * PageContent without awaiting it, so the page appears before the rows arrive. PageContent fetches
 * the rows, maps each into publicFilteredList and binds a ChargeListViewModel built from it.
 * Checkbox changes and Confirm_Clicked then work on the static ChargeListViewModel.ChargedList.
 * The checkbox handler indexes that list by position in publicFilteredList, so both lists must
 * keep the same order.
 */
using System;
using EvnoTro.CustomRenderer;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.XForms.Buttons;
using System.Collections.Generic;
using EvnoTro.Models;
using Newtonsoft.Json;
using System.Linq;
using Newtonsoft.Json.Linq;
using EvnoTro.Utils;
using EvnoTro.Ultis;
using System.Net.Http;

namespace EvnoTro.HaulageScreen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AllowanceChargeList : ContentPage
    {
        string publicChosenDate;
        string publicChosenId;
        /// <summary>
        /// Filled once by PageContent and never cleared here; SfCheckBox_StateChanged relies on its
        /// order to find a row's index.
        /// </summary>
        private List<ChargeCodeListModel> publicFilteredList = new List<ChargeCodeListModel>();
        int i = 0;

        public AllowanceChargeList(string chosenDate, string chosenId, string summary)
        {
            InitializeComponent();
            StackLayout titleView = new StackLayout();
            Label titleLabel = new Label { Text = "Allowance", FontSize = 15, TextColor = Color.White };
            Label details = new Label { Text = Settings.SubTitle, FontSize = 10, TextColor = Color.White };
            titleView.Children.Add(titleLabel);
            titleView.Children.Add(details);
            NavigationPage.SetTitleView(this, titleView);

            publicChosenDate = chosenDate;
            publicChosenId = chosenId;

            if (!String.IsNullOrEmpty(summary)) {
                // Splitting on Environment.NewLine with StringSplitOptions.None keeps empty
                // entries, such as the one after a trailing newline; the check below drops them.
                foreach (var item in summary.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None))
                {
                    Label descLabel = new Label { Text = item };
                    if (!String.IsNullOrEmpty(descLabel.Text))
                    {
                        summaryDesc.Children.Add(descLabel);
                    }
                }

                // The summary block stays hidden when summary is null or empty, which is what the
                // popup's empty argument gives.
                summaryDesc.IsVisible = true;
            }

            PageContent(chosenDate, chosenId);

        }

        public async void PageContent(string date, string id) {
            try
            {
                var response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getAllowanceChargeList(date, id), this);

                clsResponse chargeListResponse = JsonConvert.DeserializeObject<clsResponse>(response);

                // When IsGood is false nothing is bound and no message is shown; only exceptions
                // reach the alert.
                if (chargeListResponse.IsGood)
                {
                    List<clsAllowanceModel> allowanceList = JObject.Parse(response)["Result"].ToObject<List<clsAllowanceModel>>();

                    foreach (var item in allowanceList)
                    {
                        ChargeCodeListModel data = new ChargeCodeListModel { ChargeCode = item.ChargeCode, Description = item.Description, Status = item.Status, Remark = item.Remark, IsSelected = item.IsSelected, IsEnabled = item.IsEnable, RecordId = item.RecordId, Amount = item.Amount };
                        // An editor is shown only for a row that is already selected and carries a
                        // remark.
                        data.ShowEditor = item.IsSelected && !String.IsNullOrEmpty(item.Remark) ? true : false;

                        // The amount shows only for approved rows with a non-zero Amount; other
                        // rows keep ShowApproved and ShowAmount at their defaults.
                        if (item.Status == "Approved")
                        {
                            data.ShowApproved = true;

                            if (item.Amount != 0)
                            {
                                data.ShowAmount = true;
                            }
                        }

                        // A row the service marks as not enabled becomes read-only.
                        data.IsReadOnly = item.IsEnable? false : true;
                        data.IsSelectedByDefault = item.IsSelected ? true : false;
                        publicFilteredList.Add(data);
                    }

                    this.BindingContext = new ChargeListViewModel(publicFilteredList);
                }

            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void Confirm_Clicked(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The posted list has one entry per row of ChargedList, in the same order.
                List<clsAllowanceModel> allowanceList = new List<clsAllowanceModel>();

                //remark should keep "" if not selected
                foreach (ChargeListItem item in ChargeListViewModel.ChargedList)
                {
                    // ToUpper throws if Remark is null; the catch then shows the message and
                    // nothing is posted.
                    clsAllowanceModel data2 = new clsAllowanceModel { ChargeCode = item.ChargeCode, Description = item.Description, Remark = item.Remark.ToUpper(), Status = item.Status, IsSelected = item.IsSelected, IsEnable = item.IsEnabled, RecordId = item.RecordId };
                    if (!data2.IsSelected)
                    {
                        data2.Remark = "";
                    }
                    allowanceList.Add(data2);
                }

                var response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, allowanceList, Settings.SessionBaseURI, ControllerUtil.postSaveAllowanceURL(publicChosenDate, publicChosenId), this);

                clsResponse res = JsonConvert.DeserializeObject<clsResponse>(response);

                // On success the page is popped after the alert is dismissed; when IsGood is false
                // the page stays open without a message.
                if (res.IsGood)
                {
                    await DisplayAlert("Success", "Allowance recorded successfully.", "OK");
                    await Navigation.PopAsync();
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }


        /// <summary>
        /// Disables the matching row of the bound list (ChargeListViewModel.ChargedList, in the order
        /// of publicFilteredList), whether the box was checked or unchecked. Rows are matched on
        /// ChargeCode, and the first match wins.
        /// </summary>
        async void SfCheckBox_StateChanged(System.Object sender, Syncfusion.XForms.Buttons.StateChangedEventArgs e)
        {
            try
            {
                SfCheckBox sf = sender as SfCheckBox;
                ChargeListItem selectedModel = (ChargeListItem)sf.BindingContext;
                // First throws if no row has this ChargeCode, and the catch reports that as an
                // alert.
                ChargeCodeListModel row = publicFilteredList.Where(x => x.ChargeCode == selectedModel.ChargeCode).First();
                int index = publicFilteredList.IndexOf(row);
                ChargeListViewModel.ChargedList[index].IsEnabled = false;

                if (e.IsChecked == true)
                {
                    i++;
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
