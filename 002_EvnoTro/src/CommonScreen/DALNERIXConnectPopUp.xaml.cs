/*
 * A popup that asks for a printer MAC address and hands it to the platform ConnectPrinter service
 * together with this page. The constructor picks the button text by whether the popup came from a
 * context menu ("Change") or not ("Print"). It uses Chinese texts when Settings.Language is
 * "Chinese".
 */
using System;
using Xamarin.Forms;
using Rg.Plugins.Popup.Pages;

namespace EvnoTro.CommonScreen
{
    public partial class DALNERIXConnectPopUp : PopupPage
    {
        /// <summary>
        /// Outside the context menu with a non-Chinese language, both labels keep the text set in
        /// the XAML.
        /// </summary>
        public DALNERIXConnectPopUp(bool isFromContextMenu)
        {
            InitializeComponent();
            if(isFromContextMenu)
            {
                if (EvnoTro.Ultis.Settings.Language == "Chinese")
                {
                    maclbl.Text = "MAC 地址";
                    btnPrint.Text = "更改";
                }
                else
                {
                    btnPrint.Text = "Change";
                }
            }
            else
            {
                if (EvnoTro.Ultis.Settings.Language == "Chinese")
                {
                    maclbl.Text = "MAC 地址";
                    btnPrint.Text = "打印";
                }
            }
        }

        async void Handle_Clicked(object sender, System.EventArgs e)
        {
            try
            {
                // Whitespace-only text counts as filled in and is passed on unchanged.
                if (macAddressEntry.Text != null && macAddressEntry.Text != "")
                    DependencyService.Get<CommonFunctionInterface>().ConnectPrinter(macAddressEntry.Text,this);
                else
                {
                    if (EvnoTro.Ultis.Settings.Language == "Chinese")
                    {
                        await DisplayAlert("错误", "请填写 MAC 地址.", "确定");
                    }
                    else
                    {
                        await DisplayAlert("Error", "Please fill in all the field.", "OK");
                    }
                }
            }
            catch (Exception ex)
            {
                // Exception alerts are in English whatever the language setting.
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
