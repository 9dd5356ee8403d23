/*
 * Drives a PhoneHost through the warehouse screens: cycle count, picking verification, putaway,
 * pallet movement, cargo receiving, loading and measuring, stuffing and wave plan sorting,
 * including refusals of empty or rejected input. Each test gets a fresh backend data folder, opens
 * the first menu item and steers the phone with text commands. Assertions read the returned screen
 * text and the requests phone.Backend recorded. Many tests count the requests to one path to pin
 * how often a page loads or posts.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using EvnoTro.Host;
using Xunit;

namespace EvnoTro.Tests
{
    [Collection("phone")]
    public class WarehouseTests
    {
        /// <summary>
        /// A refusal reply, a Message with a null Result, used for saves the server turns down.
        /// </summary>
        const string Error = "{\"Message\":\"Location is locked.\",\"Result\":null}";

        // Starts the phone on a menu of the given items and opens the first.
        static PhoneHost Open(string[] ids, params (string, string)[] data)
        {
            // The menu goes first, so a caller's override of the same file is written later and
            // replaces it.
            var phone = new PhoneHost(TestData.Folder(data.Prepend(Sample.Menu(ids)).ToArray()));
            phone.Start();
            phone.Run("row 1");
            return phone;
        }

        static PhoneHost Open(string id, params (string, string)[] data) => Open(new[] { id }, data);

        /// <summary>
        /// Single throws unless exactly one POST went to the path, so each call also checks that it
        /// was sent once.
        /// </summary>
        static string Body(PhoneHost phone, string path) => phone.Backend.Requests.Single(r => r.Method == "POST" && r.Path == path).Body;

        [Fact]
        public void Cycle_count_counts_a_product_at_a_location_skips_and_posts_done()
        {
            using var phone = Open("CycleCount");
            // Row 2 is sheet CC02 version 1 and row 1 is sheet CC01 version 2, as the posted paths
            // show.
            phone.Run("row 2");
            var screen = phone.Run("show");
            Assert.Contains("Label: Count Sheet: 1", screen);
            Assert.Contains("A-01-02 SKU-200 Gadget | 12", screen);
            phone.Run("row 1");
            Assert.Contains("Entry locationEntry: \"A-01-01\"", phone.Run("show"));
            phone.Run("type productEntry SKU-100");
            phone.Run("type qtyEntry 5");
            Assert.Contains("[alert] Success: Count saved. [OK]", phone.Run("tap Confirm"));
            phone.Run("answer OK");
            // The counted quantity goes out as LoadQty, with OrderQty zero.
            Assert.Contains("\"ProductCode\":\"SKU-100\",\"OrderQty\":0,\"LoadQty\":5", Body(phone, "Cycle/CountEntry?id=CC02&countVer=1"));
            phone.Run("back");
            // Skipping opens the next entry with the location empty.
            phone.Run("tap btnSkip");
            Assert.Contains("Entry locationEntry: \"\" (Location)", phone.Run("show"));
            phone.Run("back");
            // btnDone finishes CC02 from inside the sheet, while btnCCDone on row 1 finishes CC01
            // from the list after a Yes.
            Assert.Contains("[alert] Success: Cycle Count done. [OK]", phone.Run("tap btnDone"));
            phone.Run("answer OK");
            Assert.Contains("== Cycle Count | EvnoTro Demo Haulage (ListViewTemplateAndroid)", phone.Run("show"));
            Assert.Contains("[alert] Confirm done Cycle Count ? [Yes] [No]", phone.Run("row 1 btnCCDone"));
            phone.Run("answer Yes");
            phone.Run("answer OK");
            Assert.Equal(1, Sample.Count(phone, "POST", "Done/CycleCountProduct?id=CC02&countVer=1"));
            Assert.Equal(1, Sample.Count(phone, "POST", "Done/CycleCountProduct?id=CC01&countVer=2"));
            // The list loads three times over the flow, so a missing or extra refresh changes this
            // count.
            Assert.Equal(3, Sample.Count(phone, "GET", "Cycle/CountList"));
        }

        [Fact]
        public void A_cycle_count_without_a_filter_opens_the_entry_for_any_location()
        {
            using var phone = Open("CycleCount");
            // Sheet CC01 has no location filter, so any scanned location is taken, and a zero
            // quantity still posts.
            phone.Run("row 1");
            Sample.Run(phone, "tap locationScan", "scan B-09-09");
            Assert.Contains("Entry locationEntry: \"B-09-09\"", phone.Run("show"));
            phone.Run("type productEntry SKU-300");
            phone.Run("type qtyEntry 0");
            phone.Run("tap Confirm");
            Assert.Contains("\"LocationId\":\"B-09-09\"", Body(phone, "Cycle/CountEntry?id=CC01&countVer=2"));
        }

        [Fact]
        public void Picking_verification_shows_a_picking_fills_a_pallet_and_posts_it()
        {
            using var phone = Open("PickingVerify");
            Sample.Run(phone, "tap pickingNoScan", "scan PK100");
            var screen = phone.Run("show");
            Assert.Contains("Label: Customer: ACME Trading", screen);
            Assert.Contains("SfDataGrid pickingGrid: SKU | Qty | Done", screen);
            Assert.Contains("SKU-100 | 4/10 | N", screen);
            phone.Run("row 1 pickingGrid");
            // Pallet PL0001 fills a quantity of 6, and after confirming the label reads 10 / 10:
            // the 4 already done plus these 6 close the line.
            Sample.Run(phone, "tap palletIDScan", "scan PL0001");
            screen = phone.Run("show");
            Assert.Contains("Entry qtyEntry: \"6\"", screen);
            Assert.Contains("Entry uomEntry: \"CTN\"", screen);
            Assert.Contains("[alert] Success: Picking verified. [OK]", phone.Run("tap Confirm"));
            phone.Run("answer OK");
            Assert.Contains("Label: Completed: 10 / 10", phone.Run("show"));
            Assert.Contains("\"Quantity\":6,\"Uom\":\"CTN\"", Body(phone, "Verify/Picking?linkId=PK100&productCode=SKU-100"));
            // An unknown pallet, with the rest typed by hand, must post without the earlier
            // PL0001.
            Sample.Run(phone, "tap palletIDScan", "scan PL9999", "answer OK", "type qtyEntry 3", "type uomEntry CTN", "tap Confirm");
            Assert.DoesNotContain("PL0001", phone.Backend.Requests.Last(r => r.Method == "POST").Body);
        }

        [Fact]
        public void Putaway_shows_the_suggested_location_and_posts_the_new_one_with_a_reason()
        {
            using var phone = Open("Putaway");
            Assert.Contains("reasonBox: [Location full | Location damaged]", phone.Run("show"));
            Sample.Run(phone, "tap palletScan", "scan PL0002");
            var screen = phone.Run("show");
            Assert.Contains("Entry suggestedEntry: \"B-02-03\"", screen);
            // The product label must appear on exactly one line.
            Assert.Single(screen.Split('\n'), l => l.Contains("Label: Product: SKU-100 Widget"));
            phone.Run("tap confirmScan");
            phone.Run("scan B-05-01");
            phone.Run("type checkDigitEntry 7");
            // Without a reason, confirm is refused.
            Assert.Contains("Please fill in all the mandatory field.", phone.Run("tap Confirm"));
            phone.Run("answer OK");
            phone.Run("pick reasonBox Location full");
            Assert.Contains("[alert] Success: New putaway recorded. [OK]", phone.Run("tap Confirm"));
            var body = Body(phone, "Save/Putaway");
            // The check digit goes out as a number and the reason as its code, FULL.
            Assert.Contains("\"NewLocation\":\"B-05-01\",", body);
            Assert.Contains("\"CheckDigit\":7,", body);
            Assert.Contains("\"ReasonCode\":\"FULL\",", body);
            // A second putaway with an unknown pallet must not carry PL0002.
            Sample.Run(phone, "answer OK", "tap palletScan", "scan PL9999", "answer OK", "tap confirmScan", "scan B-05-02", "type checkDigitEntry 4", "pick reasonBox Location full", "tap Confirm");
            Assert.DoesNotContain("PL0002", phone.Backend.Requests.Last(r => r.Method == "POST").Body);
        }

        [Fact]
        public void Pallet_movement_shows_a_pallet_and_posts_its_new_location()
        {
            using var phone = Open("PalletTrx");
            phone.Run("type palletIdEntry PL0003");
            var screen = phone.Run("show");
            Assert.Contains("Entry oldLocationEntry: \"B-02-03\"", screen);
            Assert.Contains("Label: Product: SKU-100 Widget", screen);
            phone.Run("tap locationScan");
            phone.Run("scan C-01-01");
            Assert.Contains("[alert] Success: Pallet moved. [OK]", phone.Run("tap Confirm"));
            Assert.Contains("\"OldLocation\":\"B-02-03\",\"NewLocation\":\"C-01-01\"", Body(phone, "Save/PalletTrx"));
            // The pallet lookup uses the menu id PalletTrx as its linkId and is sent once.
            Assert.Equal(1, Sample.Count(phone, "GET", "Pallet/Trx?linkId=PalletTrx&palletId=PL0003"));
        }

        [Fact]
        public void Cargo_is_received_loaded_and_measured()
        {
            using var phone = Open(new[] { "CargoRec", "CargoLoad", "CargoMeasure" });
            Assert.Contains("1. SO-501 | Machine parts", phone.Run("show"));
            // Each part opens one of the three menu items by its row, going back between them.
            phone.Run("row 1");
            phone.Run("type qtyEntry 10");
            Assert.Contains("[alert] Success: Cargo updated. [OK]", phone.Run("tap Confirm"));
            phone.Run("answer OK");
            Assert.Contains("\"OrderNo\":\"SO-501\",\"Description\":\"Machine parts\",\"Marking\":\"MK-1\",\"Qty\":10", Body(phone, "Save/Cargo?menuId=CargoRec"));
            phone.Run("back");
            phone.Run("row 2");
            // Typing an order shows its cargo of 8 bales, and the load posts 8 without a typed
            // quantity.
            phone.Run("type orderNoEntry SO-502");
            Assert.Contains("Label cargoDesc: SO-502 Textiles MK-2 (8 BALE)", phone.Run("show"));
            phone.Run("tap Confirm");
            Assert.Contains("\"Qty\":8", Body(phone, "Save/Cargo?menuId=CargoLoad"));
            phone.Run("answer OK");
            phone.Run("back");
            phone.Run("row 3");
            phone.Run("tap orderNoScan");
            phone.Run("scan SO-502");
            // The typed 1 and 250 are expected as 1.0 and 250.0, which pins floating-point output
            // for the measures.
            foreach (var (name, value) in new[] { ("lengthEntry", "1.2"), ("widthEntry", "0.8"), ("heightEntry", "1"), ("weightEntry", "250") })
                phone.Run($"type {name} {value}");
            phone.Run("tap Confirm");
            Assert.Contains("\"Length\":1.2,\"Width\":0.8,\"Height\":1.0,\"Weight\":250.0", Body(phone, "Save/Cargo?menuId=CargoMeasure"));
        }

        [Fact]
        public void Stuffing_counts_scanned_DOs_saves_the_seal_and_uploads_photos()
        {
            using var phone = Open("Stuffing");
            phone.Run("pick portComboBox Port Klang");
            Assert.Contains("1. Container: MSKU1234565 | JobNo: JB01 | OrderNo: OR01", phone.Run("show"));
            phone.Run("row 1");
            var screen = phone.Run("show");
            // Removing carriage returns lets the three-line match pass with either line ending.
            Assert.Contains("Label: Destination: Singapore\nLabel Scanned: Scanned: 1\nLabel Balance: Balance: 2", screen.Replace("\r", ""));
            Assert.Contains("1. DO1000", screen);
            // Opening a container fetches its event record id once.
            Assert.Equal(1, Sample.Count(phone, "GET", "Stuffing/EventRecordId?linkId=STF01&orderNo=OR01&jobNo=JB01"));
            phone.Run("tap barcode_icon");
            // Each scanned DO adds one to Scanned, takes one from Balance and is posted once.
            phone.Run("scan DO1001");
            screen = phone.Run("show");
            Assert.Contains("Label Scanned: Scanned: 2", screen);
            Assert.Contains("Label Balance: Balance: 1", screen);
            Assert.Equal(1, Sample.Count(phone, "POST", "Add/StuffingJob?id=CT01&doNo=DO1001"));
            // DO and seal numbers typed in lower case are posted upper-cased.
            phone.Run("type doNoEntry do1002");
            Assert.Equal(1, Sample.Count(phone, "POST", "Add/StuffingJob?id=CT01&doNo=DO1002"));
            phone.Run("type sealNoEntry sl778");
            phone.Run("tap confirm_icon");
            // The success alert comes only after answering Yes to the seal prompt.
            Assert.Contains("[alert] Success: Container seal updated. [OK]", phone.Run("answer Yes"));
            phone.Run("answer OK");
            Assert.Equal(1, Sample.Count(phone, "POST", "Update/StuffingSeal?id=CT01&sealNo=SL778"));
            phone.Run("tap camera_icon");
            // The upload may land after the tap returns, so the loop polls up to 20 times, 300 ms
            // apart, for about six seconds. It stops once the POST is seen, and Body then fails if
            // the POST never came.
            for (int i = 0; i < 20 && Sample.Count(phone, "POST", "Upload/Image?eventRecordId=5001") == 0; i++)
            {
                Thread.Sleep(300);
                phone.Run("show");
            }
            Assert.Contains("\"FileName\":\"IMG_", Body(phone, "Upload/Image?eventRecordId=5001"));
        }

        [Fact]
        public void Wave_plan_posts_a_scanned_serial_and_shows_the_returned_card()
        {
            // The folder is kept so a reply file can be rewritten mid-test.
            var folder = TestData.Folder(Sample.Menu(new[] { "Sorting" }));
            using var phone = new PhoneHost(folder);
            phone.Start();
            // Opens the Sorting item, then its first wave plan.
            Sample.Run(phone, "row 1", "row 1");
            phone.Run("tap barCode.png");
            phone.Run("scan SN0003");
            var screen = phone.Run("show");
            Assert.Contains("== Sorting #Wave Plan :  WP01 (WavePlan)", screen);
            Assert.Contains("1. Put to wall | Order: SO-1002 | Bin: 3", screen);
            var body = Body(phone, "Save/WavePlanSerial");
            // The serial goes out as an item with LoadQty 1 and OrderQty 0 under WP01.
            Assert.Contains("\"Items\":[{\"ProductCode\":\"SN0003\",\"OrderQty\":0,\"LoadQty\":1,", body);
            Assert.Contains("\"Id\":\"WP01\"", body);
            // Later serial saves get the refusal, which relies on the backend reading the reply
            // file at each request. The card from the first scan must survive the error.
            File.WriteAllText(Path.Combine(folder, "Save", "WavePlanSerial.json"), Error);
            Sample.Run(phone, "tap barCode.png", "scan SN0004", "answer OK");
            Assert.Contains("1. Put to wall | Order: SO-1002 | Bin: 3", phone.Run("show"));
        }

        [Fact]
        public void Empty_fields_are_refused_before_anything_is_posted()
        {
            using var phone = Open(new[] { "CycleCount", "Putaway" });
            // Row 1 opens the count entry; two backs return to the menu, where row 2 opens
            // Putaway.
            phone.Run("row 1");
            Assert.Contains("Please fill in all the mandatory field.", phone.Run("tap Confirm"));
            phone.Run("answer OK");
            phone.Run("back");
            phone.Run("back");
            phone.Run("row 2");
            Assert.Contains("Please fill in all the mandatory field.", phone.Run("tap Confirm"));
            // Neither refusal may send a POST.
            Assert.Equal(0, phone.Backend.Requests.Count(r => r.Method == "POST"));
        }

        [Fact]
        public void An_unknown_pallet_shows_the_server_message_and_leaves_the_quantity_empty()
        {
            using var phone = Open("PickingVerify");
            Sample.Run(phone, "tap pickingNoScan", "scan PK100");
            phone.Run("row 1 pickingGrid");
            phone.Run("tap palletIDScan");
            // The server's message is shown and the quantity stays empty, so confirm is refused
            // before anything is sent.
            Assert.Contains("[alert] Error: Pallet not found. [OK]", phone.Run("scan PL9999"));
            phone.Run("answer OK");
            Assert.Contains("Entry qtyEntry: \"\" (Qty)", phone.Run("show"));
            Assert.Contains("[alert] Error: Please fill in all the mandatory field. [OK]", phone.Run("tap Confirm"));
            Assert.Equal(0, phone.Backend.Requests.Count(r => r.Method == "POST"));
        }

        [Fact]
        public void A_server_error_reply_is_shown_and_nothing_is_counted()
        {
            using var phone = Open("PickingVerify", ("Verify/Picking.json", Error));
            Sample.Run(phone, "tap pickingNoScan", "scan PK100");
            phone.Run("row 1 pickingGrid");
            Sample.Run(phone, "tap palletIDScan", "scan PL0001");
            Assert.Contains("[alert] Error: Location is locked. [OK]", phone.Run("tap Confirm"));
            phone.Run("answer OK");
            var screen = phone.Run("show");
            // After the refusal, completion stays at 4 of 10 and the pallet stays entered.
            Assert.Contains("Label: Completed: 4 / 10", screen);
            Assert.Contains("Entry palletIDEntry: \"PL0001\"", screen);
        }

        [Fact]
        public void A_container_without_an_event_record_cannot_take_photos()
        {
            // An event record id of 0 leaves the camera disabled.
            using var phone = Open("Stuffing", ("Stuffing/EventRecordId.json", "{\"Message\":\"\",\"Result\":0}"));
            phone.Run("pick portComboBox Port Klang");
            phone.Run("row 1");
            Assert.Contains("Image camera_icon: cameraDisable.png", phone.Run("show"));
            Assert.Contains("camera_icon cannot be tapped", phone.Run("tap camera_icon"));
        }

        [Fact]
        public void A_picking_verify_list_row_opens_its_pallet_movement()
        {
            // Both pairs come from Sample.Menu, so they target the same file. This one is written
            // after Open's menu, so it wins; it clears that entry's Action, and the list row then
            // opens pallet movement.
            using var phone = Open("PickingVerify", Sample.Menu(new[] { "PickingVerify" }, r => r["MainMenu"][1]["Action"] = ""));
            phone.Run("row 1");
            Assert.Contains("Label recordDesc: Picking :  PL001 | Order :  SO-1002", phone.Run("show"));
            phone.Run("type palletIdEntry PL0003");
            // Here the lookup's linkId is the picking record PL001 rather than PalletTrx.
            Assert.Equal(1, Sample.Count(phone, "GET", "Pallet/Trx?linkId=PL001&palletId=PL0003"));
        }

        [Fact]
        public void Without_manual_bar_codes_the_scan_mode_is_locked()
        {
            // Settings with manual bar codes turned off go in as the host's second argument.
            var session = Sample.Session(("AllowManualBarCode", false));
            using var phone = new PhoneHost(TestData.Folder(Sample.Menu(new[] { "Putaway" })), session);
            phone.Start();
            phone.Run("row 1");
            Assert.Contains("CheckBox chkScan: [x] Scan", phone.Run("show"));
            Assert.Contains("chkManual is disabled", phone.Run("check chkManual"));
        }
    }
}
