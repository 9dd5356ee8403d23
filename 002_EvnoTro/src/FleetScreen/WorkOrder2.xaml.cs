/*
 * Second step of the work order: it shows the issues passed in from the first step as a checklist
 * and forwards the checked ones to the remarks step, with the odometer, vendor reference and type
 * code carried over unchanged.
 */
using EvnoTro.Models;
using System;
using System.Collections.Generic;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvnoTro.Ultis;

namespace EvnoTro.FleetScreen
{
    public partial class WorkOrder2 : ContentPage
    {
        private List<clsKeyValue> publicIssueList = new List<clsKeyValue>();
        private List<clsKeyValue> selectedIssue = new List<clsKeyValue>();
        private int publicOdometer;
        private string publicVendorRef = "";
        private string publicServiceType = "";

        public WorkOrder2(int odometer, string serviceType, string vendorRef, List<clsKeyValue> issueList)
        {
            InitializeComponent();
            Title = string.IsNullOrEmpty(Settings.WorkOrderID) ? "Work Order (2/3)" : "WO # " + Settings.WorkOrderID + " (2/3)";
            publicIssueList = issueList;
            publicOdometer = odometer;
            publicVendorRef = vendorRef;
            publicServiceType = serviceType;
            this.displayData();
        }

        private async void displayData()
        {
            // The checklist is bound to a view model over the issue list; the button later reads
            // the items back from CheckListViewModel.CheckedList, which is static.
            BindingContext = new CheckListViewModel(publicIssueList);
            issueList.VerticalScrollBarVisibility = ScrollBarVisibility.Always;
        }

        private async void Handle_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so that coming back and tapping again does not add the same issues
                // twice.
                selectedIssue.Clear();
                foreach (CheckListItem checkListItem in CheckListViewModel.CheckedList)
                {
                    if (checkListItem.IsSelected)
                    {
                        selectedIssue.Add(new clsKeyValue(checkListItem.Category, checkListItem.Name));
                    }
                }
                // WorkOrder3 takes its arguments as issues, odometer, vendor reference, type code,
                // an order unlike this page's constructor.
                await Navigation.PushAsync(new WorkOrder3(selectedIssue, publicOdometer, publicVendorRef, publicServiceType));
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
