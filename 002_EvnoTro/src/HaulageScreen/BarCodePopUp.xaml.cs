/*
 * Popup page showing two barcodes, one for an action code and one for a booking code, with
 * Android-only bar sizing applied after the XAML loads.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvnoTro.HaulageScreen
{
    public partial class BarCodePopUp : PopupPage
    {    
        public BarCodePopUp(String actionCode,String bookingCode)
        {
            // Must run first, because it creates the named XAML elements that the lines below
            // change.
            InitializeComponent();
            // Other platforms keep the bar sizes set in the XAML.
            if (Device.RuntimePlatform == Device.Android)
            {
                jobBarcode.BarHeight = 160;
                jobBarcode.NarrowBarWidth = 2;

                bookingBarcode.BarHeight = 160;
                bookingBarcode.NarrowBarWidth = 1.8f;
            }
            export.Text = actionCode;
            booking.Text = bookingCode;
              }
    }
}
