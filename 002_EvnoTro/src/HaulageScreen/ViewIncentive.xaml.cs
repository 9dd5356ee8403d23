/*
 * Downloads the user's incentive PDF for a chosen month and opens it. The label selectedDate
 * starts at the current month and year, and tapping it opens yearMonthPicker. The picker's OK
 * handler rewrites the label from the chosen values. btnDownload_Clicked reads the picker's
 * selection rather than the label and builds a first-of-month date string for the request. It
 * writes the returned bytes into the documents folder and hands the file to the platform's opener.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using EvnoTro.Models;
using EvnoTro.CustomRenderer;
using EvnoTro.Ultis;
using EvnoTro.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvnoTro.HaulageScreen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewIncentive : ContentPage
    {
        public ViewIncentive()
        {
            InitializeComponent();
            Title = "View Incentive";
            // Uses the first three letters of the current culture's month name, upper-cased, then
            // a space and the four-digit year.
            selectedDate.Text = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(DateTime.Now.Month).Substring(0, 3).ToUpper() + " " + DateTime.Now.Year;
            // The picker's columns (the months written as above, then this year and the four before) and its
            // choice preset to the month shown, which btnDownload_Clicked reads.
            yearMonthPicker.ItemsSource = new ObservableCollection<object> { new ObservableCollection<string>(Enumerable.Range(1, 12).Select(m => CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(m).Substring(0, 3).ToUpper())),
                new ObservableCollection<string>(Enumerable.Range(DateTime.Now.Year - 4, 5).Select(y => y.ToString())) };
            // Splitting the label on its space gives the month item, then the year item, matching
            // the picker's column order.
            yearMonthPicker.SelectedItem = new ObservableCollection<object>(selectedDate.Text.Split(' '));
        }

        async void btnDownload_Clicked(System.Object sender, System.EventArgs e)
        {
            try
            {
                string year="";
                string day = "01";
                int month = 0;

                //the selected item holds the year and the 3 character month name, ie: "2022 MAR"
                foreach (var monthYear in (dynamic)yearMonthPicker.SelectedItem)
                {
                    string myString = (string)monthYear;
                    // Values that parse as integers are taken as the year and the rest as the
                    // month, so the order of the items does not matter.
                    if (!int.TryParse(myString, out int parsedInt))
                    {
                        // A month text that does not parse with the MMM pattern throws, and the
                        // catch shows the message.
                        month = DateTime.ParseExact(myString, "MMM", CultureInfo.CurrentCulture).Month;  //getting month number from 3 character month name ie: "Feb"
                    }
                    else year = myString;
                }
                
                // The month is zero-padded to two digits, so month 3 gives "03" and the string
                // reads year, "03" and "01" separated by spaces; if no month item was found, month
                // stays 0 and becomes "00".
                var date = year + " " + month.ToString("D2") + " " + day;
                var result = await DependencyService.Get<CommonFunctionInterface>().CallWebService(ControllerUtil.SERVICE_GET, null, Settings.SessionBaseURI, ControllerUtil.getDownloadIncentive(date), this);

                if (JsonConvert.DeserializeObject<clsResponse>(result).IsGood)
                {
                    var output = JObject.Parse(result)["Result"].ToObject<clsFileObject>();
                    if (output.FileSize > 0)
                    {
                        //open pdf file
                        string documentsFolder = System.IO.Path.GetFullPath(System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
                        // GetFileName keeps only the last part of the server's name, and a null
                        // name becomes empty.
                        string newFile = System.IO.Path.GetFullPath(System.IO.Path.Combine(documentsFolder, System.IO.Path.GetFileName(output.FileName ?? "")));

                        // The resolved path must lie inside the documents folder; an empty name
                        // resolves to the folder itself, which lacks the trailing separator and is
                        // rejected.
                        if (!newFile.StartsWith(documentsFolder.TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar, StringComparison.Ordinal))
                        {
                            await DisplayAlert("Error", "Invalid file name.", "OK");
                            return;
                        }

                        System.IO.File.WriteAllBytes(newFile, output.Content);

                        await Launcher.OpenAsync(new OpenFileRequest("Open With", new ReadOnlyFile(newFile, "application/pdf")));
                    }
                    else
                    {
                        await DisplayAlert("Error", "No record found.", "OK");
                    }
                }

            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void yearMonthPicker_OkButtonClicked(System.Object sender, Syncfusion.SfPicker.XForms.SelectionChangedEventArgs e)
        {
            try
            {
                string selectedMonthYearString = "";
                dynamic items = e.NewValue;

                foreach (var item in items)
                {
                    string myString = (string)item;
                    if (!int.TryParse(myString, out int parsedInt)) 
                    {
                        // Month items get a trailing space and the year gets none, so a month
                        // followed by a year yields the same "month year" text the constructor
                        // writes.
                        selectedMonthYearString += myString + " ";  //concat if its string, month  in this case
                    }
                    else selectedMonthYearString += myString ; //if its a year skip the concat, straight change string
                }

                selectedDate.Text = selectedMonthYearString;
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        void selectedDate_Tapped(System.Object sender, System.EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // The unfocus is queued to run later on the main thread, while the picker opens
                // immediately.
                this.selectedDate.Unfocus();
            });
            this.yearMonthPicker.IsOpen = true;
        }

    }
}
