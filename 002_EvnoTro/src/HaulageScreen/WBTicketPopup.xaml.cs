/*
 * Builds a ticket number in a popup from a chosen prefix, the current two-digit year and month,
 * and the entered weight padded with leading zeros to six characters. Both txtWeight_TextChanged
 * and wbPrefixValueChange rebuild finalTicketEntry whenever either input changes, each with its
 * own copy of the padding steps. Handle_Clicked sends that text through MessagingCenter under
 * "PopUpData" and closes the popup. It does so only once a prefix is chosen and a weight entered.
 */
using System;
using System.Collections.Generic;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvnoTro.HaulageScreen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WBTicketPopup : PopupPage
    {
        public WBTicketPopup(List<string> wbPrefixList)
        {
            InitializeComponent();
            wbPrefixBox.DataSource = wbPrefixList;
        }

        public async void Handle_Clicked(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 means no prefix has been picked from the list.
            if (wbPrefixBox.SelectedIndex > -1&& !String.IsNullOrEmpty(txtWeight.Text))
            {
                // The ticket string itself is the sender, so subscribers for String messages named
                // "PopUpData" receive it.
                MessagingCenter.Send<String>(finalTicketEntry.Text, "PopUpData");
                await Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(true);
            }
            else {
                await DisplayAlert("Error","Please fill in all the mandatory field.","OK");
            }
        }

        public void txtWeight_TextChanged(object sender, TextChangedEventArgs e) {
            string prefix = wbPrefixBox.Text; //prefix
            // yyMM gives the last two digits of the year, then the two-digit month.
            string yearMonth = DateTime.Now.ToString("yyMM"); //date
            string paddedWeight = "";

            // An empty weight matches no branch, so the ticket then ends at the date part; one of
            // six or more characters is taken as it is.
            if (e.NewTextValue.Length == 1)
            {
                paddedWeight = "00000" + e.NewTextValue;
            }
            else if (e.NewTextValue.Length == 2)
            {
                paddedWeight = "0000" + e.NewTextValue;
            }
            else if (e.NewTextValue.Length == 3)
            {
                paddedWeight = "000" + e.NewTextValue;
            }
            else if (e.NewTextValue.Length == 4)
            {
                paddedWeight = "00" + e.NewTextValue;
            }
            else if (e.NewTextValue.Length == 5)
            {
                paddedWeight = "0" + e.NewTextValue;
            }
            else if (e.NewTextValue.Length >= 6)
            {
                paddedWeight = e.NewTextValue;
            }

            // Prefix "P" and weight "123" give the padded weight "000123", so the ticket is "P",
            // then the yyMM part, then "000123".
            string finalTicket = prefix + yearMonth + paddedWeight;
            finalTicketEntry.Text = finalTicket;
        }

        public void wbPrefixValueChange(object sender, Syncfusion.XForms.ComboBox.ValueChangedEventArgs e)
        {
            // The prefix is read from the combo box's Text, as in txtWeight_TextChanged.
            string prefix = (sender as Syncfusion.XForms.ComboBox.SfComboBox).Text;  //Prefix

            string weightValue = txtWeight.Text;
            string paddedWeight = "";

            // With no weight entered, the ticket is just the prefix and the yyMM part.
            if (string.IsNullOrEmpty(weightValue))
            {
                paddedWeight = "";
            }
            else if (weightValue.Length == 1)
            {
                paddedWeight = "00000" + weightValue;
            }
            else if (weightValue.Length == 2)
            {
                paddedWeight = "0000" + weightValue;
            }
            else if (weightValue.Length == 3)
            {
                paddedWeight = "000" + weightValue;
            }
            else if (weightValue.Length == 4)
            {
                paddedWeight = "00" + weightValue;
            }
            else if (weightValue.Length == 5)
            {
                paddedWeight = "0" + weightValue;
            }
            else if (weightValue.Length >= 6)
            {
                paddedWeight = weightValue;
            }


            string yearMonth = DateTime.Now.ToString("yyMM"); //date

            string finalTicket = prefix + yearMonth + paddedWeight; //prefix + date + zero-padded weight

            finalTicketEntry.Text = finalTicket;
        }
    }
}
