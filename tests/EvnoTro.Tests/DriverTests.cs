/*
 * Drives the phone application end to end through PhoneHost's text commands, such as row, show,
 * type, pick, tap, answer, gps, scan and swipe. Each test reads the screen text that a command
 * returns and the requests that the test backend recorded. Every test begins with Open, which
 * writes a menu holding only the page under test and opens its first row, so the test starts on
 * that page. Server replies come from a TestData folder, and a test replaces one reply by passing
 * a relative file path with its JSON. Sample.Count and Body then check which requests were sent,
 * how often, and with what content.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using EvnoTro.Host;
using Xunit;

namespace EvnoTro.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, never in parallel. These tests
    /// share static state in the stubs, such as Geolocation.LastKnownLocation and
    /// Application.Current, and one preferences file.
    /// </summary>
    [Collection("phone")]
    public class DriverTests
    {
        // Starts the phone on a menu of the given item (and the profile) and opens it.
        static PhoneHost Open(string id, string folder = null, string session = null)
        {
            // Without a folder, the test gets a fresh TestData folder of default replies. Tests
            // that need a different server reply build their own folder and pass it in.
            folder ??= TestData.Folder();
            // The menu lists only the given item, so the "row 1" below always opens the page under
            // test.
            File.WriteAllText(Path.Combine(folder, "Download", "Menu.json"), Sample.Menu(new[] { id }).Item2);
            var phone = new PhoneHost(folder, session);
            phone.Start();
            phone.Run("row 1");
            return phone;
        }

        /// <summary>
        /// Single throws when there is no such POST or more than one, so this also asserts that
        /// exactly one request was sent.
        /// </summary>
        static string Body(PhoneHost phone, string path) => phone.Backend.Requests.Single(r => r.Method == "POST" && r.Path == path).Body;

        [Fact]
        public void Support_saves_the_container_and_code_then_uploads_its_photo_in_the_background()
        {
            using var phone = Open("Support");
            // The combo box shows its placeholder text, then the codes it offers in brackets.
            Assert.Contains("supportCodeComboBox: (Select the support code) [Tyre puncture | Breakdown]", phone.Run("show"));
            // The prefix and number are typed in lower case, yet the saved request has
            // CSQU3054383, so the page upper-cases the prefix and joins it to the number.
            phone.Run("type contPrefix csqu");
            phone.Run("type contNumber 3054383");
            phone.Run("pick supportCodeComboBox Breakdown");
            phone.Run("type remarkEditor Engine fault");
            phone.Run("tap camera_icon");
            phone.Run("gps 3.1,101.6");
            // Confirming first asks whether every photo was taken; the record is saved only after
            // the Yes answer.
            Assert.Contains("[alert] Have you capture all the photo of this job? [Yes] [No]", phone.Run("tap confirm_icon"));
            Assert.Contains("[alert] Success: Record created successfully. [OK]", phone.Run("answer Yes"));
            phone.Run("answer OK");
            // The photo is uploaded in the background after the success alert, so the test waits
            // before checking the cleared form and the recorded upload.
            Thread.Sleep(1200);
            Assert.Contains("contPrefix: \"\"", phone.Run("show"));
            // The picked text "Breakdown" goes out as the code BRKDN, and the remark is sent as
            // typed.
            Assert.Equal(1, Sample.Count(phone, "GET", "Save/HaulageSupport?containerNo=CSQU3054383&supportCode=BRKDN&remark=Engine fault"));
            // The photo is posted against eventRecordId 5001, the record id that the default test
            // data returns for the save.
            Assert.Contains("\"Content\":\"/9j/", Body(phone, "Upload/Image?eventRecordId=5001"));
        }

        [Fact]
        public void MT_repo_shows_the_job_checks_the_trailer_and_saves_the_container()
        {
            using var phone = Open("MTRepo");
            Assert.Contains("Label: Depot : Westport Depot", phone.Run("show"));
            // The trailer id is typed in lower case and validated as TRL01, as the request count
            // below shows.
            phone.Run("type trailerIdEntry trl01");
            phone.Run("type containerPrefix csqu");
            phone.Run("type containerNumber 3054383");
            phone.Run("pick typeSizeComboBox 20GP");
            phone.Run("gps 3.1,101.6");
            Assert.Contains("[alert] Success: Record added successfully. [OK]", phone.Run("tap confirm_icon"));
            phone.Run("answer OK");
            Assert.Contains("1. CSQU3054383 / 20GP", phone.Run("show"));
            Assert.Equal(1, Sample.Count(phone, "GET", "Validate/TrailerID?trailerId=TRL01"));
            // The truck id TRK01 is never typed on this page, so it comes from the session or test
            // data.
            Assert.Equal(1, Sample.Count(phone, "GET", "Save/MTRepo?jobId=MTRepo&containerNo=CSQU3054383&typeSize=20GP&truckId=TRK01&trailerId=TRL01"));
        }

        [Fact]
        public void Incentive_downloads_the_chosen_month_saves_it_and_opens_the_pdf()
        {
            using var phone = Open("Incentive");
            // The current year is used so that the picker can offer it. For March, the request
            // below carries date=<year> 03 01, which is the first day of the chosen month.
            int year = DateTime.Now.Year;
            phone.Run("pick yearMonthPicker MAR " + year);
            Assert.Contains($"selectedDate: \"MAR {year}\"", phone.Run("show"));
            // This captures the path from the line that the Launcher stub prints, "[device] open
            // <path> (<type>)". The \S+ pattern only matches a path without spaces.
            var opened = Regex.Match(phone.Run("tap btnDownload"), @"\[device\] open (\S+Incentive\.pdf) \(application/pdf\)");
            // The opened file is the saved download, and its text must start with %PDF.
            Assert.StartsWith("%PDF", File.ReadAllText(opened.Groups[1].Value));
            Assert.Equal(1, Sample.Count(phone, "GET", $"Download/Incentive?date={year} 03 01"));
        }

        [Fact]
        public void Run_sheet_loads_each_day_filters_and_uploads_a_rows_photo_to_its_record()
        {
            using var phone = Open("RunSheet");
            phone.Run("tap angleLeft.png");
            phone.Run("pick DatePicker 2024-01-16");
            phone.Run("swipe right");
            phone.Run("tap barCode.png");
            // Scanning filters the sheet down to that container, so the second job's container is
            // no longer on the screen.
            var scanned = phone.Run("scan CSQU3054383") + phone.Run("show");
            Assert.Contains("1. Job :  H001 | Container :  CSQU3054383", scanned);
            Assert.DoesNotContain("TGHU1234560", scanned);
            // The search text "tghu" leaves only job H002, and the screen reports "1 rows".
            var screen = phone.Run("type SearchBar tghu") + phone.Run("show");
            Assert.Contains("1 rows", screen);
            Assert.Contains("1. Job :  H002 | Container :  TGHU1234560", screen);
            // Typing no text clears the search, so "row 1" opens job H001 again.
            phone.Run("type SearchBar");
            phone.Run("row 1");
            Assert.Contains("Label: Job :  H001 | Container :  CSQU3054383", phone.Run("show"));
            phone.Run("tap camera_icon");
            Assert.Contains("[alert] Success: Photo uploaded successfully. [OK]", phone.Run("tap confirm_icon"));
            var days = new[] { DateTime.Now, DateTime.Now.AddDays(-1), new DateTime(2024, 1, 16), new DateTime(2024, 1, 15) };
            // Each of the four days must be fetched exactly once, with the date written as "yyyy
            // MM dd".
            Assert.All(days, d => Assert.Equal(1, Sample.Count(phone, "GET", "Download/HaulageHistory?date=" + d.ToString("yyyy MM dd"))));
            Assert.Contains("\"Content\":\"/9j/", Body(phone, "Upload/Image?eventRecordId=7001"));
        }

        [Fact]
        public void MT_repo_reports_a_trailer_without_data_and_keeps_a_closed_job_from_saving()
        {
            // Each tuple writes a reply file into the folder at its relative path. Here a trailer
            // lookup answers with a null Result, and the job's summary has a Status of Closed.
            var folder = TestData.Folder(("Validate/TrailerID/trailerId=TRL09.json", "{\"Message\":\"\",\"Result\":null}"),
                ("MT/Repo.json", "{\"Message\":\"\",\"Result\":{\"Summary\":[{\"Caption\":\"Status\",\"Value\":\"Closed\",\"Display\":true}],\"TypeSizeList\":[\"20GP\"]}}"));
            using var phone = Open("MTRepo", folder);
            // A trailer lookup with an empty Message and a null Result still raises an error
            // alert.
            Assert.Contains("[alert] Error: ", phone.Run("type trailerIdEntry trl09"));
            phone.Run("answer OK");
            phone.Run("type trailerIdEntry trl01");
            // On a closed job, the confirm icon stays disabled even after a valid trailer is
            // entered.
            Assert.Contains("Image confirm_icon: confirmDisable.png", phone.Run("show"));
        }

        [Fact]
        public void Ticket_history_on_a_trucking_app_loads_the_trucking_history()
        {
            // The session's App value names a trucking app. The page then loads the trucking
            // history and never requests the haulage history.
            using var phone = Open("TicketHistory", session: Sample.Session(("App", "renratro.Mobile.TELDAVEXTrucking")));
            Assert.Contains("1. Job :  T001 | Route :  Port Klang - Shah Alam", phone.Run("show"));
            Assert.Equal(0, phone.Backend.Requests.Count(r => r.Path.StartsWith("Download/HaulageHistory")));
        }

        [Fact]
        public void Support_codes_without_data_are_reported_and_the_page_stays()
        {
            // A null Result for the support codes raises an error as soon as the page opens, and
            // the page stays on screen.
            using var phone = Open("Support", TestData.Folder(("Haulage/SupportCode.json", "{\"Message\":\"\",\"Result\":null}")));
            Assert.Contains("[alert] Error: ", phone.Run("show"));
        }

        [Fact]
        public void Log_book_plus_records_a_trip_start_and_a_row_records_its_end()
        {
            using var phone = Open("LogBook");
            // The plus icon opens a new trip entry, and its save below is sent with an empty Id.
            phone.Run("tap icon");
            phone.Run("type startOdometerEntry 120600");
            phone.Run("pick startLocationPicker Westport");
            Assert.Contains("[alert] Success: Record saved successfully. [OK]", phone.Run("tap btnSave"));
            phone.Run("answer OK");
            phone.Run("row 1");
            // Opening row 1 shows the saved trip, whose start odometer 120500 comes from the test
            // data.
            Assert.Contains("startOdometerEntry: \"120500\"", phone.Run("show"));
            phone.Run("type endOdometerEntry 120680");
            phone.Run("pick endLocationPicker Shah Alam");
            phone.Run("tap btnSave");
            phone.Run("answer OK");
            // After the second save, the page returns to the list template.
            Assert.Contains("(ListViewTemplateAndroid)", phone.Run("show"));
            var saves = phone.Backend.Requests.Where(r => r.Path == "Save/LogEntry").Select(r => JsonNode.Parse(r.Body)).ToList();
            // The first save is a new record with an empty Id. The second save carries the row's
            // Id L001 along with the trip's end values.
            Assert.Equal(("", 120600, "Westport"), ((string)saves[0]["Id"], (int)saves[0]["StartOdometer"], (string)saves[0]["StartLocationName"]));
            Assert.Equal(("L001", 120680, "Shah Alam"), ((string)saves[1]["Id"], (int)saves[1]["EndOdometer"], (string)saves[1]["EndLocationName"]));
        }

        [Fact]
        public void Refuel_entry_after_the_card_is_acknowledged_checks_the_odometer_and_saves()
        {
            using var phone = Open("FuelCost");
            phone.Run("tap icon");
            // Answering Yes acknowledges the fuel card question, and only then is the refuel form
            // shown.
            phone.Run("answer Yes");
            Assert.Contains("Previous Odometer : 120500", phone.Run("show"));
            phone.Run("pick vendorPicker Shell Shah Alam");
            phone.Run("pick paymentModePicker Card");
            phone.Run("type quantityEntry 100.5");
            phone.Run("type odometerEntry 120900");
            Assert.Contains("[alert] Success: Record saved successfully. [OK]", phone.Run("tap btnSave"));
            // The odometer is validated with its own request before the save.
            Assert.Equal(1, Sample.Count(phone, "GET", "FuelCost/ValidateOdo?odometer=120900"));
            var saved = JsonNode.Parse(Body(phone, "Save/FuelCost"));
            // The picked vendor and payment mode go out as codes, SHL02 and 1. The quantity and
            // odometer are sent as typed, and the truck and fuel card come from the test data.
            Assert.Equal("TRK01 SHL02 1 100.5 120900 FC-778899", $"{saved["TruckId"]} {saved["VendorCode"]} {saved["PaymentMode"]} {saved["Quantity"]} {saved["Odometer"]} {saved["FuelCardNo"]}");
        }

        [Fact]
        public void Shunting_saves_each_container_with_the_truck_and_trailer()
        {
            using var phone = Open("Shunting");
            phone.Run("type trailerIdEntry trl01");
            phone.Run("type containerPrefix csqu");
            phone.Run("type containerNumber 3054383");
            phone.Run("gps 3.1,101.6");
            Assert.Contains("[alert] Success: Record added successfully. [OK]", phone.Run("tap confirm_icon"));
            phone.Run("answer OK");
            Assert.Contains("1. CSQU3054383", phone.Run("show"));
            // Unlike MT repo, the Shunting save sends no type size.
            Assert.Equal(1, Sample.Count(phone, "GET", "Save/Shunting?containerNo=CSQU3054383&truckId=TRK01&trailerId=TRL01"));
        }

        [Fact]
        public void Driver_RFC_posts_the_normalised_request_to_the_partner_API()
        {
            using var phone = Open("DriverRFC");
            phone.Run("type orderIdEntry ord12345");
            phone.Run("type containerIdEntry cnt0000001");
            phone.Run("type containerNoEntry csqu3054383");
            // The picked day is posted as an ISO date and time at midnight.
            phone.Run("pick rfcDatePicker 2026-12-20");
            phone.Run("type remarkEditor change date");
            Assert.Contains("[alert] Success: Request for change sent. [OK]", phone.Run("tap btnSubmit"));
            var rfc = JsonNode.Parse(Body(phone, "miteren/Driver/RFC"));
            // Every id field is upper-cased, while the remark is sent as typed.
            Assert.Equal("ORD12345 CNT0000001 CSQU3054383 2026-12-20T00:00:00 change date", $"{rfc["OrderId"]} {rfc["ContainerId"]} {rfc["ContainerNo"]} {rfc["RfcDate"]} {rfc["RfcRemark"]}");
        }

        [Fact]
        public void A_wrong_check_digit_is_refused_and_cleared_when_the_session_blocks_it()
        {
            // The session value Block makes a failed check digit stop the save. The number 3054384
            // differs only in its last digit from 3054383, which passes in the other tests.
            using var phone = Open("Support", session: Sample.Session(("HLGContainerNoCheck", "Block")));
            phone.Run("type contPrefix csqu");
            phone.Run("type contNumber 3054384");
            phone.Run("pick supportCodeComboBox Breakdown");
            Assert.Contains("[alert] Error: Invalid container check digit! [OK]", phone.Run("tap confirm_icon"));
            phone.Run("answer OK");
            // Only the number field is cleared, and no Save request of any kind was sent.
            Assert.Contains("contNumber: \"\"", phone.Run("show"));
            Assert.Equal(0, phone.Backend.Requests.Count(r => r.Path.StartsWith("Save/")));
        }

        [Fact]
        public void An_empty_field_is_asked_for_and_nothing_is_sent()
        {
            using var phone = Open("DriverRFC");
            phone.Run("type orderIdEntry ord12345");
            // Only one of the required fields is filled, so the submit is refused before any
            // request is made.
            Assert.Contains("[alert] Error: Please fill in all the field. [OK]", phone.Run("tap btnSubmit"));
            Assert.Equal(0, phone.Backend.Requests.Count(r => r.Path.StartsWith("miteren/")));
        }

        [Fact]
        public void A_refused_odometer_is_asked_about_and_no_saves_nothing()
        {
            // A non-empty Message on the odometer check becomes a Continue question rather than an
            // error alert.
            var folder = TestData.Folder(("FuelCost/ValidateOdo.json", "{\"Message\":\"Odometer is below the last refuel.\",\"Result\":null}"));
            using var phone = Open("FuelCost", folder);
            phone.Run("tap icon");
            phone.Run("answer Yes");
            phone.Run("pick vendorPicker Petronas Klang");
            phone.Run("pick paymentModePicker Cash");
            phone.Run("type quantityEntry 80");
            phone.Run("type odometerEntry 120400");
            var asked = phone.Run("tap btnSave");
            Assert.Contains("[alert] Odometer: Odometer is below the last refuel. Continue? [Yes] [No]", asked);
            Assert.DoesNotContain("[alert] Error", asked);
            // Answering No keeps the refuel form on screen and posts nothing.
            phone.Run("answer No");
            Assert.Contains("(RefuelEntry)", phone.Run("show"));
            Assert.Equal(0, Sample.Count(phone, "POST", "Save/FuelCost"));
        }

        [Fact]
        public void A_server_error_reply_shows_its_message_and_opens_no_file()
        {
            // The reply's Message is shown as the error text.
            using var phone = Open("Incentive", TestData.Folder(("Download/Incentive.json", "{\"Message\":\"No incentive for this month.\",\"Result\":null}")));
            var shown = phone.Run("tap btnDownload");
            Assert.Contains("[alert] Error: No incentive for this month. [OK]", shown);
            // No file is opened, not even after the alert is dismissed.
            Assert.DoesNotContain("[device] open", shown + phone.Run("answer OK"));
        }

        [Fact]
        public void A_run_sheet_photo_the_server_refuses_stays_and_is_sent_again()
        {
            var folder = TestData.Folder(("Upload/Image.json", "{\"Message\":\"Upload failed.\",\"Result\":null}"));
            using var phone = Open("RunSheet", folder);
            phone.Run("row 1");
            phone.Run("tap camera_icon");
            Assert.Contains("[alert] Error: Upload failed. [OK]", phone.Run("tap confirm_icon"));
            phone.Run("answer OK");
            Assert.Contains("(RunSheetPhotoOnly)", phone.Run("show"));
            // The reply is switched to a success, and the same photo is confirmed again. That
            // makes two POSTs to record 7001 in all.
            File.WriteAllText(Path.Combine(folder, "Upload", "Image.json"), "{\"Message\":\"\",\"Result\":null}");
            Assert.Contains("[alert] Success: Photo uploaded successfully. [OK]", phone.Run("tap confirm_icon"));
            Assert.Equal(2, Sample.Count(phone, "POST", "Upload/Image?eventRecordId=7001"));
        }

        [Fact]
        public void A_run_sheet_photo_gone_from_the_phone_is_reported_and_stays()
        {
            using var phone = Open("RunSheet");
            phone.Run("row 1");
            // The camera prints "[device] camera: <path>". Deleting that file before confirming
            // makes the upload fail to read the photo.
            File.Delete(Regex.Match(phone.Run("tap camera_icon"), @"\[device\] camera: (\S+)").Groups[1].Value);
            Assert.Contains("[alert] Error: Could not find file", phone.Run("tap confirm_icon"));
            phone.Run("answer OK");
            // After the error, the photo page stays open so that the photo can be taken again.
            Assert.Contains("(RunSheetPhotoOnly)", phone.Run("show"));
        }
    }
}
