/*
 * Posts one action for a yard record and closes. Two constructors set the mode. The one taking a
 * menu id builds a new record with an empty Id and shows the container entry, which Handle_Clicked
 * then requires and sends as a Container No summary row. The other acts on an existing row and
 * takes its menu id from the row's Category. On a good response the popup closes and RefreshYard
 * is sent with the App as sender.
 */
using System;
using System.Collections.Generic;
using EvnoTro.Models;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace EvnoTro.Yard
{
    /// <summary>
    /// A yard list's row (or, from "+", a new record for the menu): shows it and posts its action
    /// for the menu id, then tells the list with "RefreshYard".
    /// </summary>
    public partial class YardListPopUp : PopupPage
    {
        readonly ListItems record;
        readonly string menuId;

        /// <summary>
        /// A new record for the menu: its container number is entered here.
        /// </summary>
        public YardListPopUp(ListItems item, string menuId)
        {
            InitializeComponent();
            // Only Action is taken from the item; Caption is left at its default and sent as such.
            record = new ListItems { Id = "", Action = item.Action };
            this.menuId = menuId;
            titleLabel.Text = item.Name;
            containerEntry.IsVisible = true;
        }

        public YardListPopUp(ListItems item)
        {
            InitializeComponent();
            record = item;
            menuId = item.Category;
            titleLabel.Text = item.Name;
            summaryLabel.Text = item.Summary;
            // Without an Action, the button keeps its text from the page layout.
            if (!string.IsNullOrEmpty(item.Action))
                btnConfirm.Text = item.Action;
        }

        async void Handle_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Cancel closes the popup without posting.
                if (sender == btnCancel)
                {
                    await PopupNavigation.Instance.PopAsync();
                    return;
                }
                // A container number is required only for a new record.
                if (containerEntry.IsVisible && string.IsNullOrEmpty(containerEntry.Text))
                {
                    await DisplayAlert("Error", "Please fill in all the field.", "OK");
                    return;
                }
                clsDataRow row = new clsDataRow(record.Id, record.Caption, record.Action);
                if (containerEntry.IsVisible)
                    row.Summary = new List<clsCaptionValue> { new clsCaptionValue("Container No", containerEntry.Text) };

                string response = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_SET, row, Settings.SessionBaseURI, ControllerUtil.postSaveYardURL(menuId), this);
                if (JsonConvert.DeserializeObject<clsResponse>(response).IsGood)
                {
                    // Subscribers must register with App as the sender type to receive this
                    // message.
                    await PopupNavigation.Instance.PopAsync();
                    MessagingCenter.Send<App>((App)Application.Current, "RefreshYard");
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
