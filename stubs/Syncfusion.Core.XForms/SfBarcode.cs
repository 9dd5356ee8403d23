// Stands in for Syncfusion's SfBarcode and its 1-D symbology settings (Syncfusion.SfBarcode.XForms).
using Xamarin.Forms;

namespace Syncfusion.SfBarcode.XForms
{
    /// <summary>
    /// Only five 1-D symbologies are in this stub's enum, unlike Syncfusion's BarcodeSymbolType,
    /// which also has others, QRCode and DataMatrix among them.
    /// </summary>
    public enum BarcodeSymbolType { Code39, Code128, Code128A, Code128B, Code128C }

    public class SymbologySettings : BindableObject
    {
    }

    public class Barcode1DSettings : SymbologySettings
    {
        public static readonly BindableProperty BarHeightProperty = BindableProperty.Create(nameof(BarHeight), typeof(float), typeof(Barcode1DSettings), 100f);
        public static readonly BindableProperty NarrowBarWidthProperty = BindableProperty.Create(nameof(NarrowBarWidth), typeof(float), typeof(Barcode1DSettings), 1f);

        public float BarHeight { get => (float)GetValue(BarHeightProperty); set => SetValue(BarHeightProperty, value); }
        public float NarrowBarWidth { get => (float)GetValue(NarrowBarWidthProperty); set => SetValue(NarrowBarWidthProperty, value); }
    }

    public class Code39Settings : Barcode1DSettings { }
    public class Code128Settings : Barcode1DSettings { }
    public class Code128ASettings : Barcode1DSettings { }
    public class Code128BSettings : Barcode1DSettings { }
    public class Code128CSettings : Barcode1DSettings { }

    public class SfBarcode : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SfBarcode), null);
        public static readonly BindableProperty SymbologyProperty = BindableProperty.Create(nameof(Symbology), typeof(BarcodeSymbolType), typeof(SfBarcode), BarcodeSymbolType.Code128);
        public static readonly BindableProperty SymbologySettingsProperty = BindableProperty.Create(nameof(SymbologySettings), typeof(SymbologySettings), typeof(SfBarcode), null);

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public BarcodeSymbolType Symbology { get => (BarcodeSymbolType)GetValue(SymbologyProperty); set => SetValue(SymbologyProperty, value); }
        public SymbologySettings SymbologySettings { get => (SymbologySettings)GetValue(SymbologySettingsProperty); set => SetValue(SymbologySettingsProperty, value); }

        internal string Describe()
        {
            var s = SymbologySettings as Barcode1DSettings;
            return Symbology + " barcode " + Text + (s == null ? "" : " (bars " + s.NarrowBarWidth + " x " + s.BarHeight + ")");
        }
    }
}
