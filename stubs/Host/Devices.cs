// Stands in for the phone's sensors and for touches on stand-in controls: calls the stand-ins' internal
// device-side members (CONVENTIONS "How the phone is stood in" and "How the Host operates controls").
using System.Collections.Generic;
using System.Linq;
using Syncfusion.ListView.XForms;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.SfPullToRefresh.XForms;
using Syncfusion.XForms.AutoComplete;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.ComboBox;
using Xamarin.Forms;
using XCheckBox = XLabs.Forms.Controls.CheckBox;

namespace EvnoTro.Host
{
    static class Devices
    {
        public static bool IsList(Element e) => e is SfListView || e is SfDataGrid;

        public static IEnumerable<string> Rows(Element e) => e is SfListView l ? l.DescribeRows() : e is SfDataGrid g ? g.DescribeRows() : null;

        public static string Describe(Element e) => e switch
        {
            SfComboBox c => c.Describe(),
            SfAutoComplete a => a.Describe(),
            Syncfusion.SfPicker.XForms.SfPicker p => p.Describe(),
            SfCheckBox c => c.Describe(),
            XCheckBox c => c.Describe(),
            SfDataGrid g => g.Describe(),
            Syncfusion.SfBarcode.XForms.SfBarcode b => b.Describe(),
            Syncfusion.SfPdfViewer.XForms.SfPdfViewer v => v.Describe(),
            Syncfusion.SfBusyIndicator.XForms.SfBusyIndicator b => b.Describe(),
            SignaturePad.Forms.SignaturePadView s => s.Describe(),
            _ => null
        };

        public static bool Pickable(object o) => o is SfComboBox || o is SfAutoComplete || o is Syncfusion.SfPicker.XForms.SfPicker;

        public static bool Toggleable(object o) => o is SfCheckBox || o is XCheckBox;

        public static bool Pick(object o, string value)
        {
            if (o is SfComboBox c) c.Pick(value);
            else if (o is SfAutoComplete a) a.Pick(value);
            else if (o is Syncfusion.SfPicker.XForms.SfPicker p) p.Pick(value);
            else return false;
            return true;
        }

        public static bool Toggle(object o)
        {
            if (o is SfCheckBox c) c.Toggle();
            else if (o is XCheckBox x) x.Toggle();
            else return false;
            return true;
        }

        public static void TapRow(Element list, int index)
        {
            // An out-of-range index is printed as a one-based row number, with the message cut
            // before its first parenthesis, instead of being thrown.
            try { if (list is SfListView l) l.TapRow(index); else if (list is SfDataGrid g) g.TapRow(index); }
            catch (System.ArgumentOutOfRangeException e) { System.Console.WriteLine("[host] no row " + (index + 1) + ": " + e.Message.Split('(')[0].Trim()); }
        }

        public static bool Pull(Element e)
        {
            if (!(e is SfPullToRefresh p)) return false;
            p.Pull();
            return true;
        }

        public static bool Scan(List<Page> chain, string text)
        {
            var page = chain.OfType<ZXing.Net.Mobile.Forms.ZXingScannerPage>().LastOrDefault();
            page?.Scan(text);
            return page != null;
        }

        public static bool Sign(Element e)
        {
            if (!(e is SignaturePad.Forms.SignaturePadView s)) return false;
            s.AddStroke(new Point(10, 40), new Point(40, 10), new Point(70, 40), new Point(100, 10));
            return true;
        }

        public static void Gps(double lat, double lng) => Xamarin.Essentials.Geolocation.LastKnownLocation = new Xamarin.Essentials.Location(lat, lng);
    }
}
