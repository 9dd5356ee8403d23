// Stands in for ZXing.Net.Mobile.Forms' ZXingScannerPage (and ZXing.Mobile's scanning options): a page that reports the codes put before the camera.
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using ZXing;
using ZXing.Mobile;

[assembly: InternalsVisibleTo("Host")]

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
    }
}

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerPage : ContentPage
    {
        public delegate void ScanResultDelegate(Result result);

        public ZXingScannerPage(MobileBarcodeScanningOptions options = null)
        {
            Title = "Scan";
        }

        public event ScanResultDelegate OnScanResult;

        public bool IsAnalyzing { get; set; } = true;

        public void PauseAnalysis() => IsAnalyzing = false;

        public void ResumeAnalysis() => IsAnalyzing = true;

        /// <summary>The camera sees a code holding text: as a code held before it stays in view, it is read on two
        /// frames before the app's main thread runs; a paused scanner ignores a frame.</summary>
        internal void Scan(string text)
        {
            for (int frame = 0; frame < 2; frame++)
                if (IsAnalyzing) OnScanResult?.Invoke(new Result(text, null, null, BarcodeFormat.QR_CODE));
        }
    }
}
