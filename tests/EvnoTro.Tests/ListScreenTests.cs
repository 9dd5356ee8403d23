/*
 * Drives the list screens of the phone app through PhoneHost text commands such as show, row,
 * type, pick, tap, scan, answer and refresh, then checks the rendered screen text and the requests
 * the stub backend recorded. Each test gets a fresh phone from Open, which builds a data folder
 * whose menu holds only the screen under test and opens it with "row 1". Request counts come from
 * Sample.Count, which matches method and full path including the query. So a count of 2 on a list
 * path means the load on opening plus one reload.
 */
using System.Linq;
using EvnoTro.Host;
using Xunit;

namespace EvnoTro.Tests
{
    /// <summary>
    /// Tests in the one xUnit collection "phone" run one after another rather than in parallel, so
    /// these phone sessions never overlap.
    /// </summary>
    [Collection("phone")]
    public class ListScreenTests
    {
        // Starts the phone on a menu of the given item and opens it.
        static PhoneHost Open(string id, params (string, string)[] data)
        {
            // The menu pair is appended after the caller's pairs, so each (path, content) pair
            // replaces one stub reply while the menu still lists just this item, which "row 1"
            // then opens as the first row.
            var phone = new PhoneHost(TestData.Folder(data.Append(Sample.Menu(new[] { id })).ToArray()));
            phone.Start();
            phone.Run("row 1");
            return phone;
        }

        [Fact]
        public void Job_list_shows_its_rows_and_filters_them_by_text_in_any_case()
        {
            using var phone = Open("JobList");
            var screen = phone.Run("show");
            Assert.Contains("listView: 2 rows", screen);
            Assert.Contains("1. Job No :  J001", screen);
            // The lower-case "msku" still matches MSKU7654321, so the filter ignores case and
            // narrows the 2 rows to 1.
            phone.Run("type searchBar msku");
            screen = phone.Run("show");
            Assert.Contains("listView: 1 rows", screen);
            Assert.Contains("Container :  MSKU7654321", screen);
        }

        [Fact]
        public void Yard_list_filters_by_block_and_by_closing_date()
        {
            using var phone = Open("ContainerInquiry");
            // The block list is fetched once, on opening the screen.
            Assert.Equal(1, Sample.Count(phone, "GET", "Block/List"));
            phone.Run("pick blockComboBox B2");
            var screen = phone.Run("show");
            Assert.Contains("listView: 1 rows", screen);
            Assert.Contains("Location :  B2-03-01", screen);
            // The block is set back to All first, so only the date filter narrows the rows.
            phone.Run("pick blockComboBox All");
            phone.Run("pick dateComboBox Closing After Tomorrow");
            screen = phone.Run("show");
            Assert.Contains("listView: 1 rows", screen);
            Assert.Contains("Closing Date :  31-12-2099", screen);
            // A row closing on 01-01-2000 is shown under Closing Today, so that choice also takes
            // closing dates already past.
            phone.Run("pick dateComboBox Closing Today");
            Assert.Contains("Closing Date :  01-01-2000", phone.Run("show"));
        }

        [Fact]
        public void Log_book_date_reloads_the_rows_of_that_day()
        {
            using var phone = Open("LogBook");
            // The chosen date goes into the query of a new Log/History request, and the rows of
            // that reply fill the list.
            phone.Run("pick logBookDate 2024-01-15");
            var screen = phone.Run("show");
            Assert.Contains("listView: 1 rows", screen);
            Assert.Contains("Trip :  Pasir Gudang - Senai", screen);
            Assert.Equal(1, Sample.Count(phone, "GET", "Log/History?date=2024-01-15"));
        }

        [Fact]
        public void A_scan_on_another_list_fills_the_search_box()
        {
            using var phone = Open("Packing");
            // Tapping the icon opens the scanner; the scanned text lands in the search bar and
            // filters the list as typed text would.
            phone.Run("tap icon");
            phone.Run("scan PK001");
            var screen = phone.Run("show");
            Assert.Contains("SearchBar searchBar: \"PK001\"", screen);
            Assert.Contains("listView: 1 rows", screen);
        }

        [Fact]
        public void A_MiteRen_code_for_a_listed_container_is_validated_and_opens_the_job()
        {
            using var phone = Open("JobList");
            phone.Run("tap icon");
            // The code has four fields split by semicolons, the last being the container number,
            // which must be in the loaded rows; after Yes the whole code is sent in the validate
            // query and the job details page opens.
            Assert.Contains("[alert] Confirm the Delivery of MSKU7654321 ? [Yes] [No]", phone.Run("scan MiteRen;P1;D001;MSKU7654321"));
            phone.Run("answer Yes");
            Assert.Contains("(NewJobDetails)", phone.Run("show"));
            Assert.Equal(1, Sample.Count(phone, "GET", "miteren/Validate/MiteRenQRCode?qrCode=MiteRen;P1;D001;MSKU7654321"));
        }

        [Fact]
        public void A_job_waiting_to_start_posts_start_movement_and_reloads()
        {
            using var phone = Open("JobList");
            // Tapping a job waiting to start asks first; Yes posts Start/Job with the row's Id and
            // an ActionId of 9, then reloads the list, which is why Haulage/JobList is counted
            // twice.
            Assert.Contains("[alert] Do you want to start movement? [Yes] [No]", phone.Run("row 1"));
            phone.Run("answer Yes");
            var start = phone.Backend.Requests.Single(r => r.Path == "Start/Job");
            Assert.Equal("POST", start.Method);
            Assert.Contains("\"Id\":\"J001\"", start.Body);
            Assert.Contains("\"ActionId\":9", start.Body);
            Assert.Equal(2, Sample.Count(phone, "GET", "Haulage/JobList"));
        }

        [Fact]
        public void Tally_in_rows_open_their_check_list_or_their_details()
        {
            using var phone = Open("TallyIn");
            // Row 1 opens the check list and fetches it by the row's id; after back, row 2 opens
            // the details page instead, so the target page depends on the row.
            phone.Run("row 1");
            Assert.Contains("(CheckList)", phone.Run("show"));
            Assert.Equal(1, Sample.Count(phone, "GET", "WMS/CheckList?id=TI001"));
            phone.Run("back");
            phone.Run("row 2");
            Assert.Contains("(WMS_DetailsPage)", phone.Run("show"));
        }

        [Fact]
        public void Carton_box_creates_a_carton_and_prints_or_cancels_one()
        {
            using var phone = Open("CartonBox");
            // Creating a carton asks whether to print its label; No skips printing, and the list
            // reloads, giving two BoxList requests.
            Assert.Contains("[alert] Added new carton box. Print carton label now? [Yes] [No]", phone.Run("tap btnCreateCartonBox"));
            phone.Run("answer No");
            Assert.Equal(2, Sample.Count(phone, "GET", "Carton/BoxList"));
            phone.Run("row 1");
            var screen = phone.Run("show");
            Assert.Contains("SfButton btnPrint: [Print Carton Label]", screen);
            Assert.Contains("1. Parcel :  P01", screen);
            // Print and cancel each send one GET with the carton id CB0001; cancel reports its
            // success in an alert.
            phone.Run("tap btnPrint");
            Assert.Contains("[alert] Success: Carton cancelled. [OK]", phone.Run("tap btnCancel"));
            phone.Run("answer OK");
            Assert.Equal(1, Sample.Count(phone, "GET", "print/CartonLabel?id=CB0001"));
            Assert.Equal(1, Sample.Count(phone, "GET", "cancel/Carton?id=CB0001"));
            // Row 2 here opens the parcel pop-up as a modal page.
            phone.Run("row 2");
            Assert.Contains("(ZENVIVELParcelPopUp, modal)", phone.Run("show"));
        }

        [Fact]
        public void Fuel_cost_plus_asks_to_acknowledge_the_card_then_opens_refuel_entry()
        {
            using var phone = Open("FuelCost");
            Assert.Contains("[alert] Confirm receive Card No. FC-778899 ? [Yes] [No]", phone.Run("tap icon"));
            phone.Run("answer Yes");
            Assert.Contains("(RefuelEntry)", phone.Run("show"));
            // The body is the card number as a JSON string, quotes included.
            Assert.Equal("\"FC-778899\"", phone.Backend.Requests.Single(r => r.Path == "Acknowledge/FuelCard").Body);
        }

        [Fact]
        public void Fuel_card_not_received_stays_on_the_list()
        {
            using var phone = Open("FuelCost");
            phone.Run("tap icon");
            phone.Run("answer No");
            Assert.Contains("== Fuel Cost", phone.Run("show"));
            // Answering No posts nothing and leaves the Fuel Cost list on screen.
            Assert.Equal(0, Sample.Count(phone, "POST", "Acknowledge/FuelCard"));
        }

        [Fact]
        public void A_job_code_scanned_on_the_job_list_adds_the_job_and_reloads()
        {
            using var phone = Open("JobList");
            phone.Run("tap icon");
            // A scan that is not a MiteRen code goes to add/Job as the code query; on success a
            // toast shows and the job list reloads.
            Assert.Contains("[device] toast: Job added to job list.", phone.Run("scan JOB123"));
            Assert.Equal(1, Sample.Count(phone, "GET", "add/Job?code=JOB123"));
            Assert.Equal(2, Sample.Count(phone, "GET", "Haulage/JobList"));
        }

        [Fact]
        public void A_MiteRen_code_for_a_container_not_listed_or_with_too_few_fields_is_refused()
        {
            using var phone = Open("JobList");
            phone.Run("tap icon");
            Assert.Contains("[alert] Error: Container No. does not exist in Job List. [OK]", phone.Run("scan MiteRen;P1;D001;TGHU0000000"));
            phone.Run("answer OK");
            // Three fields are too few, so this is a scan failure; neither refused code reaches
            // any miteren/ request.
            Assert.Contains("[alert] Error: Scanning fail, please try again. [OK]", phone.Run("scan MiteRen;P1;D001"));
            Assert.DoesNotContain(phone.Backend.Requests, r => r.Path.StartsWith("miteren/"));
        }

        [Fact]
        public void A_MiteRen_code_on_a_job_list_that_failed_to_load_is_refused()
        {
            // This reply carries a Message with a null Result, so the load ends in an alert,
            // dismissed by "answer OK", and no rows exist to match the container against.
            using var phone = Open("JobList", ("Haulage/JobList.json", "{\"Message\":\"Server busy\",\"Result\":null}"));
            phone.Run("answer OK");
            phone.Run("tap icon");
            Assert.Contains("[alert] Error: Container No. does not exist in Job List. [OK]", phone.Run("scan MiteRen;P1;D001;MSKU7654321"));
        }

        [Fact]
        public void A_server_error_on_reload_shows_its_message_and_keeps_the_rows()
        {
            var folder = TestData.Folder(Sample.Menu(new[] { "JobList" }));
            // With WB/Prefix.json removed, opening the job list must still raise no alert.
            System.IO.File.Delete(System.IO.Path.Combine(folder, "WB", "Prefix.json"));
            using var phone = new PhoneHost(folder);
            phone.Start();
            Assert.DoesNotContain("[alert]", phone.Run("row 1"));
            // The reply file is overwritten after the first load, so only the refresh sees the
            // error.
            System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "Haulage", "JobList.json"), "{\"Message\":\"Server busy\",\"Result\":null}");
            Assert.Contains("[alert] Error: Server busy [OK]", phone.Run("refresh"));
            phone.Run("answer OK");
            // Carriage returns are stripped so the "\n" matches on any platform, and it pins the
            // end of the count line, showing the 2 earlier rows were kept.
            Assert.Contains("listView: 2 rows\n", phone.Run("show").Replace("\r", ""));
        }
    }
}
