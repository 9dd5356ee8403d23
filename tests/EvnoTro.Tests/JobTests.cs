/*
 * Drives the job pages of the phone host and checks alerts, screen text and the exact request
 * bodies the backend recorded. Open builds the folder, starts the phone, sets a GPS fix and opens
 * the first menu row, and also the first job when a job list is passed in. Body matches on path
 * alone with Single, so every path checked must have been requested exactly once. Ticket rebuilds
 * an expected weighbridge ticket from the current year and month, so those checks read the clock.
 */
using System;
using System.IO;
using System.Linq;
using EvnoTro.Host;
using Xunit;

namespace EvnoTro.Tests
{
    // Job list → NewJobDetails and the popups it opens; the trucking list and the new master job.
    [Collection("phone")]
    public class JobTests
    {
        // The trucking sample's job T001 (seal, WB ticket, signature, round trip, files) as the haulage job list.
        static readonly string T001 = File.ReadAllText(Path.Combine(Repo.Root, "stubs", "Backend", "data", "Trucking", "List.json"));

        // Main menu of one item opened on its first row (Job List: T001, or the sample's J001/J002 when jobs is null).
        static PhoneHost Open(string jobs, string menuId = "JobList", string session = null, params (string, string)[] data)
        {
            // The menu file is appended after the reply files passed in.
            var files = data.Append(Sample.Menu(new[] { menuId }));
            // The job list file is added only when jobs is given; otherwise the folder's default
            // job list is used.
            var phone = new PhoneHost(TestData.Folder((jobs == null ? files : files.Append(("Haulage/JobList.json", jobs))).ToArray()), session);
            phone.Start();
            // The fix is set before any page opens; the MiteRen process update later posts it as
            // Lat 1.46 and Lng 103.76.
            phone.Run("gps 1.46,103.76");
            phone.Run("row 1");
            // The second row opens the first job of the supplied list, T001.
            if (jobs != null) phone.Run("row 1");
            return phone;
        }

        /// <summary>
        /// Single throws when the path was requested zero times or more than once, and the method
        /// is not checked.
        /// </summary>
        static string Body(PhoneHost phone, string path) => phone.Backend.Requests.Single(r => r.Path == path).Body;

        /// <summary>
        /// For example, prefix WB and weight 025000 give WB + yyMM of now + 025000. Callers pass
        /// the weight already padded to six digits.
        /// </summary>
        static string Ticket(string prefix, string weight) => prefix + DateTime.Now.ToString("yyMM") + weight;

        [Fact]
        public void Job_details_post_the_next_action_with_seal_ticket_and_signature_then_offer_the_round_trip()
        {
            using var phone = Open(T001);
            var screen = phone.Run("show");
            Assert.Contains("== T001 Delivery (NewJobDetails)", screen);
            Assert.Contains("Label: Booking No :  BK778899", screen);
            Assert.Contains("Label weightLabel: Max Gross Weight : 30480   Tare Weight : 2200", screen);
            // Typed in lowercase, the seal is posted upper-cased as SL123.
            phone.Run("type sealEntry sl123");
            phone.Run("tap btnWBTicket");
            phone.Run("pick wbPrefixBox WB");
            // The typed weight 25000 appears in the ticket padded to 025000.
            phone.Run("type txtWeight 25000");
            phone.Run("tap btnConfirm");
            phone.Run("sign");
            // Seal, ticket and signature are all set first; the branch test shows that a missing
            // seal or signature stops the action with an alert.
            Assert.Contains("[alert] Confirm Arrive at client ? [Yes] [No]", phone.Run("tap btnAction"));
            phone.Run("answer Yes");
            var body = Body(phone, "Update/Job");
            Assert.Contains("\"SealNo\":\"SL123\"", body);
            Assert.Contains("\"WBTicketNo\":\"" + Ticket("WB", "025000") + "\"", body);
            Assert.Contains("\"ActionId\":4", body);
            Assert.Contains("\"FileName\":\"SIGN_", Body(phone, "Upload/Image?eventRecordId=7001"));
            // The round trip button is offered once the update has been posted.
            Assert.Contains("Button btnRoundTrip: [Round Trip]", phone.Run("show"));
        }

        [Fact]
        public void Allowance_charges_load_a_ticked_row_locks_and_confirm_posts_the_list_with_its_remark()
        {
            using var phone = Open(T001);
            phone.Run("tap btnAllowance");
            phone.Run("tap btnAllowance");
            var screen = phone.Run("show");
            Assert.Contains("SfCheckBox chargeCheckBox: [ ] Meal allowance", screen);
            Assert.Contains("Label: 12.50", screen);
            // Ticking the box once locks it, so a second check is reported as disabled.
            phone.Run("check chargeCheckBox");
            Assert.Contains("chargeCheckBox is disabled", phone.Run("check chargeCheckBox"));
            phone.Run("row 3 chargeCheckBox");
            phone.Run("type remarkEditor late dinner");
            Assert.Contains("[alert] Success: Allowance recorded successfully. [OK]", phone.Run("tap btnConfirm"));
            // The save path carries today's date and the job id.
            var body = Body(phone, "Save/Allowance?date=" + DateTime.Now.ToString("yyyy-MM-dd") + "&id=T001");
            // The typed remark is posted upper-cased, and the locked row carries IsEnable false.
            Assert.Contains("{\"ChargeCode\":\"MEAL\",\"Description\":\"Meal allowance\",\"Remark\":\"LATE DINNER\",\"Status\":\"\",\"IsSelected\":true,\"IsEnable\":false", body);
            // A row whose remark came with the data keeps it.
            Assert.Contains("\"Remark\":\"PLUS HIGHWAY\"", body);
            Assert.Contains("{\"ChargeCode\":\"NIGHT\",\"Description\":\"Night allowance\",\"Remark\":\"\",\"Status\":\"\",\"IsSelected\":true", body);
        }

        [Fact]
        public void Round_trip_collection_takes_the_ticket_from_the_WB_popup_and_posts_the_container()
        {
            using var phone = Open(T001);
            phone.Run("tap btnAllowance");
            phone.Run("tap btnRoundTrip");
            // Typed in lowercase, the container number is posted upper-cased.
            phone.Run("type containerEntry abcu1234560");
            phone.Run("pick typeSizePicker 40HC");
            // The location is picked by name but posted as its id, KD1.
            phone.Run("pick locationPicker Klang Depot");
            phone.Run("check emptyCheckBox");
            phone.Run("tap btnWBTicket");
            // The WB popup opened from the round trip page offers the prefixes WB and PG.
            Assert.Contains("SfComboBox wbPrefixBox: (Prefix) [WB | PG]", phone.Run("show"));
            phone.Run("pick wbPrefixBox PG");
            phone.Run("type txtWeight 12");
            phone.Run("tap btnConfirm");
            // The first btnConfirm closes the WB popup and the second saves the round trip.
            Assert.Contains("[alert] Success: Round trip recorded successfully. [OK]", phone.Run("tap btnConfirm"));
            // Assert.Equal compares the whole body, so field order and every empty field must
            // match exactly.
            Assert.Equal("{\"IsEmpty\":true,\"DeliveryProcessId\":\"T001\",\"ContainerNo\":\"ABCU1234560\",\"SealNo\":\"\",\"TypeSize\":\"40HC\",\"OperatorCode\":\"\",\"LocationId\":\"KD1\",\"WBTicketNo\":\"" + Ticket("PG", "000012") + "\"}", Body(phone, "Save/RoundTrip"));
        }

        [Fact]
        public void Barcode_popup_shows_the_job_and_its_booking()
        {
            using var phone = Open(T001);
            // The tap output and the page are joined so that both barcodes are searched together.
            var screen = phone.Run("tap btnBarcode") + phone.Run("show");
            Assert.Contains("SfBarcode export: Code128B barcode T001", screen);
            Assert.Contains("SfBarcode booking: Code128B barcode BK778899", screen);
        }

        [Fact]
        public void Attachments_open_as_an_image_or_a_pdf()
        {
            using var phone = Open(T001);
            // Row 1 of the file list is an image and row 2 is a PDF.
            phone.Run("row 1 fileList");
            Assert.Contains("Image img: image", phone.Run("show"));
            phone.Run("back");
            phone.Run("row 2 fileList");
            Assert.Contains("SfPdfViewer pdfViewerControl: PDF document, 1 page(s)", phone.Run("show"));
            // Only the PDF's content fetch is counted here.
            Assert.Equal(1, Sample.Count(phone, "GET", "Files/Content?recordId=502"));
        }

        [Fact]
        public void Category_remark_updates_the_pod_and_the_job_page_answers()
        {
            using var phone = Open(T001);
            phone.Run("tap btnRemark");
            phone.Run("type remarks Late arrival");
            Assert.Contains("[device] toast: Remark updated.", phone.Run("tap btnConfirm"));
            // The remark is recorded unencoded in the query, including its space.
            Assert.Equal(1, Sample.Count(phone, "GET", "update/POD?haulierCode=EVNOTRO&id=T001&remark=Late arrival"));
            Assert.Contains("(NewJobDetails)", phone.Run("show"));
        }

        [Fact]
        public void A_MiteRen_job_posts_the_validated_process_update_then_its_action()
        {
            // Null jobs leaves the sample list with J001 and J002.
            using var phone = Open(null);
            phone.Run("tap icon");
            // The scan holds semicolon-separated fields. " d001 " is posted trimmed and
            // upper-cased as D001, and container MSKU7654321 selects J002.
            phone.Run("scan MiteRen;P1; d001 ;MSKU7654321");
            phone.Run("answer Yes");
            Assert.Contains("== J002 Import (NewJobDetails)", phone.Run("show"));
            phone.Run("tap btnAction");
            phone.Run("answer Yes");
            // Lat and Lng come from the GPS fix set in Open, and ViaQRScan marks the scan path.
            Assert.Equal("{\"ProcessId\":\"P1\",\"DriverId\":\"D001\",\"Lat\":1.46,\"Lng\":103.76,\"ViaQRScan\":true}", Body(phone, "miteren/public/UpdateProcess"));
            // The job's own update follows the process update.
            Assert.Contains("\"Id\":\"J002\"", Body(phone, "Update/Job"));
        }

        [Fact]
        public void Master_job_list_plus_creates_a_master_job()
        {
            // The trucking App session adds the plus icon to the master job toolbar.
            using var phone = Open(null, "MasterJobList", Sample.Session(("App", "renratro.Mobile.AILSTrucking")));
            var screen = phone.Run("show");
            Assert.Contains("toolbar: [plus.png]", screen);
            Assert.Contains("1. Job No :  T001", screen);
            phone.Run("tap plus.png");
            // The customer is looked up as typed (snf) but posted upper-cased as SNF.
            phone.Run("type customerEntry snf");
            phone.Run("pick pickupPicker Senai Foods");
            phone.Run("pick dropoffPicker Pasir Gudang");
            phone.Run("type quantityEntry 3");
            Assert.Contains("[alert] Success: Master job MJ0001 created. [OK]", phone.Run("tap btnConfirm"));
            // Pickup and dropoff are picked by name and posted as their codes.
            Assert.Contains("\"CustomerCode\":\"SNF\",\"PickupCode\":\"SNF\",\"DropoffCode\":\"PGU\",\"DropoffName\":\"Pasir Gudang\"", Body(phone, "New/MasterJob"));
            Assert.Equal(1, Sample.Count(phone, "GET", "Other/ListByCustomer?customerCode=snf"));
        }

        [Fact]
        public void Branches_empty_seal_unsigned_job_server_error_and_empty_master_job_post_nothing()
        {
            // Using blocks dispose the first phone before the second one is opened.
            using (var phone = Open(T001, "JobList", null, ("Update/Job.json", "{\"Message\":\"Job already closed.\",\"Result\":null}")))
            {
                // The seal is checked first, then the signature, and only then is the action
                // confirmed.
                Assert.Contains("[alert] Error: Please key in the seal no. [OK]", phone.Run("tap btnAction"));
                phone.Run("answer OK");
                phone.Run("type sealEntry s1");
                Assert.Contains("[alert] Error: Please sign for the job. [OK]", phone.Run("tap btnAction"));
                phone.Run("answer OK");
                phone.Run("sign");
                phone.Run("tap btnAction");
                // The server's refusal message is shown as the alert.
                Assert.Contains("[alert] Error: Job already closed. [OK]", phone.Run("answer Yes"));
                phone.Run("answer OK");
                Assert.Contains("(NewJobDetails)", phone.Run("show"));
                // A failed job update uploads no signature.
                Assert.Equal(0, Sample.Count(phone, "POST", "Upload/Image?eventRecordId=7001"));
            }
            using (var phone = Open(null, "MasterJobList", Sample.Session(("App", "renratro.Mobile.AILSTrucking"))))
            {
                phone.Run("tap plus.png");
                // An empty master job form is refused before any post.
                Assert.Contains("[alert] Error: Please fill in all the mandatory field. [OK]", phone.Run("tap btnConfirm"));
                Assert.Equal(0, Sample.Count(phone, "POST", "New/MasterJob"));
            }
        }

        [Fact]
        public void Branches_MiteRen_codes_for_no_listed_container_or_without_process_are_refused()
        {
            using var phone = Open(null);
            phone.Run("tap icon");
            // A container that is not in the job list is refused at the scan, before any prompt.
            Assert.Contains("[alert] Error: Container No. does not exist in Job List. [OK]", phone.Run("scan MiteRen;P1;D001;ZZZU0000000"));
            phone.Run("answer OK");
            // A blank process id still passes the scan and the Yes prompt.
            phone.Run("scan MiteRen; ;D001;MSKU7654321");
            phone.Run("answer Yes");
            phone.Run("tap btnAction");
            // The missing process id is caught when the action is confirmed, and no POST of any
            // kind has been sent.
            Assert.Contains("[alert] Error: The ProcessId field is required. [OK]", phone.Run("answer Yes"));
            Assert.Equal(0, phone.Backend.Requests.Count(r => r.Method == "POST"));
        }
    }
}
