/*
 * Drives the fleet screens of the phone host with scripted commands and checks the rendered screen
 * text, the alerts and the request bodies the backend recorded. Each test builds a data folder
 * from a menu download plus optional backend reply files, starts a PhoneHost on it, and runs
 * commands such as row, tap, type, pick, answer and show in sequence. Order matters because each
 * command acts on whatever page or alert the previous one left open. Some tests rewrite reply
 * files in the folder between commands, so later requests read the new reply.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using EvnoTro.Host;
using Xunit;

namespace EvnoTro.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, so this class runs one test at a time
    /// alongside every other class in the "phone" collection.
    /// </summary>
    [Collection("phone")]
    public class FleetTests
    {
        /// <summary>
        /// App value for the session: with it, check lists open as FleetGroupedCheckList or
        /// GroupedCheckList pages instead of CheckList and CheckList2.
        /// </summary>
        const string FleetApp = "renratro.Mobile.RENRATROFLEET";

        // Starts the phone on a menu of the given items (the download's Result changed by change) as app.
        static PhoneHost Phone(string[] menu, Action<JsonNode> change = null, string app = null, params (string, string)[] data)
        {
            // The menu file is appended after the caller's reply files. A null app gives no
            // session at all; otherwise the session holds only the App key.
            var phone = new PhoneHost(TestData.Folder(data.Append(Sample.Menu(menu, change)).ToArray()), app == null ? null : Sample.Session(("App", app)));
            // Started here, so every caller gets a phone already on its first page.
            phone.Start();
            return phone;
        }

        /// <summary>
        /// Uses Last rather than Single because a path such as Work/Order can be posted more than
        /// once in a test, and the newest body is the one checked. Last throws when nothing
        /// matches, which fails the test.
        /// </summary>
        static string Body(PhoneHost phone, string method, string path) => phone.Backend.Requests.Last(r => r.Method == method && r.Path == path).Body;

        [Fact]
        public void Fleet_check_list_asks_about_the_record_and_sends_the_unticked_items_on_to_CheckList2()
        {
            // The link id set here comes back as the linkId query of the final check list POST.
            using var phone = Phone(new[] { "CheckList" }, r => r["CheckListLinkId"] = "CL01");
            Assert.Contains("[alert] Info: A check list for TRK01 was already submitted today. Submit another? [YES] [NO]", phone.Run("row 1"));
            phone.Run("answer YES");
            // Rows 1 and 3 are ticked, which leaves only row 2 (Brake) unticked. Confirm carries
            // just the unticked items on to CheckList2, which is why it lists 1 row.
            Sample.Run(phone, "row 1 chkItem", "row 3 chkItem");
            var screen = phone.Run("show");
            Assert.Contains("1. Engine oil | [x]", screen);
            Assert.Contains("2. Brake | [ ]", screen);
            phone.Run("tap fleet_confirm_icon");
            screen = phone.Run("show");
            Assert.Contains("(CheckList2)", screen);
            Assert.Contains("checkList: 1 rows", screen);
            // The single carried row is ticked again on CheckList2, so Brake (key E2) is posted
            // with Result 1.
            Assert.Contains("[alert] Success: Check list submitted.", Sample.Run(phone, "row 1 chkItem", "tap Submit"));
            Assert.Contains("\"Result\":1,\"Remark\":\"\",\"Key\":\"E2\",\"Value\":\"Brake\"", Body(phone, "POST", "Check/List?linkId=CL01"));
            phone.Run("answer OK");
            Assert.Contains("(NewMainMenuAndroid)", phone.Run("show"));
        }

        [Fact]
        public void Fleet_apps_open_the_grouped_check_list_from_the_menu_and_after_a_mandatory_check_out()
        {
            using var phone = Phone(new[] { "CheckList", "Attendance" }, r =>
            {
                // AttEqCheck, together with the MainMenu entry at index 2 acting as Check Out,
                // makes the grouped check list a mandatory step of checking out.
                r["AttEqCheck"] = true;
                r["MainMenu"][2]["Action"] = "Check Out";
            }, FleetApp);
            phone.Run("row 1");
            Assert.Contains("(FleetGroupedCheckList)", phone.Run("show"));
            // Answering NO leaves the grouped check list and returns to the main menu.
            phone.Run("answer NO");
            Assert.Contains("(NewMainMenuAndroid)", phone.Run("show"));
            // Row 2 is the check-out entry; Yes and OK lead into the grouped check list instead of
            // finishing.
            Sample.Run(phone, "row 2", "answer Yes", "answer OK");
            var screen = phone.Run("show");
            Assert.Contains("(FleetGroupedCheckList)", screen);
            Assert.Contains("3. Tyre pressure | [ ]", screen);
            // The grouped list is opened twice in this test, yet Fleet/CheckList is fetched
            // exactly once.
            Assert.Equal(1, Sample.Count(phone, "GET", "Fleet/CheckList"));
        }

        [Fact]
        public void The_pending_check_list_of_the_menu_download_is_submitted_with_its_link_id()
        {
            // The folder is built here rather than through Phone, so its path can be used later to
            // rewrite Menu.json.
            var folder = TestData.Folder(Sample.Menu(new[] { "LogBook" }, r =>
            {
                r["CheckListLinkId"] = "CL09";
                r["Checklist"] = JsonNode.Parse("[{\"Key\":\"K1\",\"Value\":\"Lights\"},{\"Key\":\"K2\",\"Value\":\"Horn\"}]");
            }));
            // With no session, the pending list of the download opens at Start as the plain
            // CheckList page.
            using var phone = new PhoneHost(folder);
            phone.Start();
            Assert.Contains("== Check List (CheckList)", phone.Run("show"));
            Sample.Run(phone, "row 2 chkItem", "tap Submit");
            // Ticking row 2 posts Horn with Result 1. Category and StockType are empty strings
            // because the downloaded items carry neither.
            Assert.Contains("{\"Category\":\"\",\"StockType\":\"\",\"Result\":1,\"Remark\":\"\",\"Key\":\"K2\",\"Value\":\"Horn\"}", Body(phone, "POST", "Check/List?linkId=CL09"));
            // Menu.json is replaced by a download without a pending list before OK, so any reread
            // of the menu after the submit finds nothing left to check.
            File.WriteAllText(Path.Combine(folder, "Download", "Menu.json"), Sample.Menu(new[] { "LogBook" }).Item2);
            phone.Run("answer OK");
            Assert.Contains("(NewMainMenuAndroid)", phone.Run("show"));
        }

        [Fact]
        public void Fleet_apps_get_the_pending_check_list_grouped_by_category()
        {
            using var phone = Phone(new[] { "LogBook" }, r =>
            {
                r["CheckListLinkId"] = "CL10";
                r["Checklist"] = JsonNode.Parse("[{\"Category\":\"Cab\",\"Key\":\"K1\",\"Value\":\"Horn\"},{\"Category\":\"Body\",\"Key\":\"K2\",\"Value\":\"Door\"},{\"Category\":\"Cab\",\"Key\":\"K3\",\"Value\":\"Wiper\"}]");
            }, FleetApp);
            var screen = phone.Run("show");
            Assert.Contains("(GroupedCheckList)", screen);
            // Groups follow the order in which each category first appears (Cab, then Body), and
            // numbering runs across groups. Wiper, third in the download, therefore becomes item
            // 2. Removing \r lets the check hold on either line ending.
            Assert.Contains("-- Cab\n  1. Horn | [ ]\n  2. Wiper | [ ]\n  -- Body\n  3. Door | [ ]", screen.Replace("\r", ""));
            Sample.Run(phone, "row 2 chkItem", "tap Submit");
            // Row 2 posts key K3 (Wiper), so rows follow the on-screen grouped order, not the
            // download order.
            Assert.Contains("\"Category\":\"Cab\",\"StockType\":\"\",\"Result\":1,\"Remark\":\"\",\"Key\":\"K3\"", Body(phone, "POST", "Check/List?linkId=CL10"));
        }

        [Fact]
        public void Purchase_order_is_approved_with_a_signature_uploaded_to_the_returned_record()
        {
            // A different App session value, used to reach the purchase order flow.
            using var phone = Phone(new[] { "PO" }, app: "renratro.Mobile.AILSFleet");
            // The first row opens the PO list; the second opens record PO001.
            Sample.Run(phone, "row 1", "row 1");
            var screen = phone.Run("show");
            Assert.Contains("== PO # PO001 (PurchaseOrder)", screen);
            Assert.Contains("Label: Vendor : TYRE MART", screen);
            Assert.Contains("Label: 4 x Tyre 295/80R22.5 | RM 300.00 each", screen);
            // Approving before signing is refused with this alert.
            Assert.Contains("[alert] Error: Please sign for the job.", Sample.Run(phone, "tap btnApprove", "answer OK"));
            var shown = Sample.Run(phone, "sign", "tap btnApprove");
            // Single checks that the approval alert appears exactly once, even though a signature
            // upload follows the approval.
            Assert.Single(shown.Split('\n'), l => l.StartsWith("[alert] Info: PO001 is approved !"));
            // The approval body is the JSON literal null. The record id 7001 returned by the
            // approval is the one the SIGN_ image is uploaded to.
            Assert.Equal("null", Body(phone, "POST", "Approve/PO?id=PO001"));
            Assert.Contains("\"FileName\":\"SIGN_", Body(phone, "POST", "Upload/Image?eventRecordId=7001"));
            phone.Run("answer OK");
            // After OK the user is back on the list page.
            Assert.Contains("(ListViewTemplateAndroid)", phone.Run("show"));
        }

        [Fact]
        public void Service_request_registration_fills_the_brands_and_a_brand_its_models()
        {
            using var phone = Phone(new[] { "ServiceRequest" });
            // The registration number is checked once before any brand is picked. Picking Scania
            // then fills the model combo with that brand's models, R500 and P360.
            Sample.Run(phone, "row 1", "tap icon", "type regNoEntry WXY1234", "tap btnCheckRegNo", "pick brandComboBox Scania");
            var screen = phone.Run("show");
            Assert.Contains("SfComboBox brandComboBox: Scania [Volvo | Scania]", screen);
            Assert.Contains("SfComboBox modelComboBox: (Model) [R500 | P360]", screen);
            Assert.Contains("Entry contactNoEntry", screen);
            // The IC number field only exists after btnCustomer is tapped.
            Assert.DoesNotContain("icNoEntry", screen);
            phone.Run("tap btnCustomer");
            Assert.Contains("Entry icNoEntry", phone.Run("show"));
            Assert.Equal(1, Sample.Count(phone, "GET", "Check/RegNo?regNo=WXY1234"));
            // A pick with no value must not raise an unhandled error in the host.
            Assert.DoesNotContain("[host] unhandled", phone.Run("pick brandComboBox"));
        }

        [Fact]
        public void Stock_balance_shows_the_balance_of_a_typed_or_scanned_code_and_clears()
        {
            using var phone = Phone(new[] { "FleetStockBal" });
            Sample.Run(phone, "row 1", "type stockCodeEntry TYR001", "tap btnCheck");
            // The summary shows the code, the description and the on-hand quantity, each part
            // ending in " | ".
            Assert.Contains("Editor summaryEditor: \"TYR001 Tyre 295/80R22.5 | On Hand: 12 | \"", phone.Run("show"));
            // Clear empties the code entry and removes the summary editor from the page.
            phone.Run("tap btnClear");
            var screen = phone.Run("show");
            Assert.Contains("Entry stockCodeEntry: \"\"", screen);
            Assert.DoesNotContain("summaryEditor", screen);
            // The scan path looks up the same code as typing does.
            Sample.Run(phone, "tap confirmScan", "scan TYR001");
            Assert.Contains("On Hand: 12", phone.Run("show"));
            // Two lookups: one for the typed code and one for the scanned code.
            Assert.Equal(2, Sample.Count(phone, "GET", "Stock/Balance?code=TYR001"));
        }

        [Fact]
        public void Stock_take_confirms_a_counted_quantity_at_a_location()
        {
            using var phone = Phone(new[] { "FleetStockTake" });
            Sample.Run(phone, "row 1", "pick locationComboBox Store B", "type stockCodeEntry TYR001", "tap btnCheck");
            Assert.Contains("Editor descriptionEditor: \"Tyre 295/80R22.5\"", phone.Run("show"));
            // A lone dot in the quantity entry is refused as a decimal.
            Assert.Contains("[alert] Error: Decimal number is not allowed!", phone.Run("type quantityEntry ."));
            // Dismissing that alert must not raise an unhandled error.
            Assert.DoesNotContain("[host] unhandled", phone.Run("answer OK"));
            Assert.Contains("[alert] Success: Record updated successfully.", Sample.Run(phone, "type quantityEntry 4", "tap btnConfirm"));
            // The location and quantity travel as query values. The space in "Store B" appears
            // unencoded in the recorded path.
            Assert.Equal(1, Sample.Count(phone, "GET", "Stock/Take?location=Store B&code=TYR001&qty=4"));
            phone.Run("answer OK");
            // After a successful update, the confirm button is gone until a code is checked again.
            Assert.DoesNotContain("btnConfirm", phone.Run("show"));
            Sample.Run(phone, "tap confirmScan", "scan TYR001");
            Assert.Contains("== Stock Take (StockTake)", phone.Run("show"));
            // Both the typed check and the scan asked for the description, giving two calls.
            Assert.Equal(2, Sample.Count(phone, "GET", "Stock/CodeDescription?code=TYR001"));
            // An unknown code does not bring the confirm button back once its alert is dismissed.
            Sample.Run(phone, "type stockCodeEntry XYZ", "tap btnCheck", "answer OK");
            Assert.DoesNotContain("btnConfirm", phone.Run("show"));
        }

        // From the work order list: "+" opens WorkOrder with the type Repair and the odometer filled, and the vendor ref unless null.
        static PhoneHost NewWorkOrder(string vendorRef = "VR-88", params (string, string)[] data)
        {
            var phone = Phone(new[] { "WorkOrder" }, data: data);
            Sample.Run(phone, "row 1", "tap icon", "pick serviceTypeComboBox Repair", "type odometerEntry 120500");
            // Passing null leaves the vendor ref empty; the empty-field test relies on this to hit
            // the validation alert.
            if (vendorRef != null) phone.Run("type vendorRefEntry " + vendorRef);
            return phone;
        }

        [Fact]
        public void New_work_order_posts_the_ticked_issues_and_uploads_its_photos_to_the_returned_id()
        {
            using var phone = NewWorkOrder();
            Assert.Contains("Label disclaimerLbl: Quote the vendor reference.", phone.Run("show"));
            // The first Next leaves the header page. Rows 1 and 3 tick two issues, the second Next
            // reaches the remark page, and two camera taps add two images.
            Sample.Run(phone, "tap Next", "row 1 chkItem", "row 3 chkItem", "tap Next", "tap camera_icon", "tap camera_icon");
            var screen = phone.Run("show");
            // Ticked issue names fill the remark, each followed by " | ".
            Assert.Contains("Editor remarkEditor: \"Engine noise | Aircond not cold | \"", screen);
            Assert.Equal(2, screen.Split('\n').Count(l => l.StartsWith("Image: image")));
            phone.Run("tap image");
            Assert.Contains("(ImageViewer)", phone.Run("show"));
            Sample.Run(phone, "back", "tap confirm_icon");
            var order = Body(phone, "POST", "Work/Order");
            // Picking Repair is posted as WOType REP. TruckId and DriverId are not typed anywhere
            // in this test.
            Assert.Contains("\"TruckId\":\"TRK01\",\"DriverId\":\"ALI\",\"VendorRef\":\"VR-88\",\"WOType\":\"REP\"", order);
            // The odometer is posted as a number. The description joins the issues with \r\n after
            // each one, not with the " | " shown on screen.
            Assert.Contains("\"Odometer\":120500,\"Description\":\"Engine noise\\r\\nAircond not cold\\r\\n\"", order);
            // Both photos go to 5001, the id returned by the Work/Order post.
            Assert.Equal(2, Sample.Count(phone, "POST", "Upload/Image?eventRecordId=5001"));
            phone.Run("answer OK");
            Assert.Contains("== Work Order | EvnoTro Demo Haulage (ListViewTemplateAndroid)", phone.Run("show"));
        }

        [Fact]
        public void A_listed_work_order_updates_its_remark_and_uploads_a_photo_to_its_record()
        {
            using var phone = Phone(new[] { "WorkOrder" });
            // The second row opens listed order WO01 with its stored remark.
            Sample.Run(phone, "row 1", "row 1");
            Assert.Contains("Editor remarkEditor: \"Engine noise\"", phone.Run("show"));
            Sample.Run(phone, "type remarkEditor Engine noise at idle", "tap camera_icon", "tap confirm_icon");
            Assert.Contains("\"Description\":\"Engine noise at idle\"", Body(phone, "POST", "Work/Order"));
            // Editing a listed order posts its existing Id, WO01, instead of creating a new one.
            Assert.Contains("\"Id\":\"WO01\"", Body(phone, "POST", "Work/Order"));
            // The photo goes to 5002, the record of the listed order.
            Assert.Equal(1, Sample.Count(phone, "POST", "Upload/Image?eventRecordId=5002"));
            phone.Run("answer OK");
            Assert.Contains("(ListViewTemplateAndroid)", phone.Run("show"));
        }

        [Fact]
        public void Work_order_with_no_issue_ticked_needs_a_photo_and_takes_gallery_pictures()
        {
            using var phone = NewWorkOrder();
            // Both Next taps are made without ticking any issue, so the remark is typed by hand.
            Sample.Run(phone, "tap Next", "tap Next", "type remarkEditor Brake check");
            // With no issue ticked and no image taken, confirm demands at least one image.
            Assert.Contains("[alert] Error: Please upload minimum 1 image.", phone.Run("tap confirm_icon"));
            // One gallery tap adds two images, as the count below shows.
            Sample.Run(phone, "answer OK", "tap attachment_icon");
            Assert.Equal(2, phone.Run("show").Split('\n').Count(l => l.StartsWith("Image: image")));
            Sample.Run(phone, "tap confirm_icon", "answer OK");
            Assert.Equal(2, Sample.Count(phone, "POST", "Upload/Image?eventRecordId=5001"));
            Assert.Contains("(ListViewTemplateAndroid)", phone.Run("show"));
        }

        [Fact]
        public void Work_order_takes_no_photo_once_it_holds_five()
        {
            using var phone = NewWorkOrder();
            // Camera and gallery taps are made until the limit is reached; only the last camera
            // tap is checked for the refusal.
            Sample.Run(phone, "tap \"Enter Remarks\"", "tap camera_icon", "tap camera_icon", "tap camera_icon", "tap camera_icon", "tap attachment_icon", "tap camera_icon");
            Assert.Contains("[alert] Error: Maximum 5 images", phone.Run("tap camera_icon"));
        }

        [Fact]
        public void Work_order_fields_left_empty_or_refused_by_the_server_keep_the_user_on_the_page()
        {
            // With no vendor ref, the first page is incomplete. The reply file makes Work/Order
            // answer with a message and a null Result.
            using var phone = NewWorkOrder(null, ("Work/Order.json", "{\"Message\":\"Odometer is below the last service.\",\"Result\":null}"));
            Assert.Contains("[alert] Error: Please fill in all the field.", phone.Run("tap Next"));
            phone.Run("answer OK");
            // Picking with no value must not raise an unhandled error.
            Assert.DoesNotContain("[host] unhandled", phone.Run("pick serviceTypeComboBox"));
            Sample.Run(phone, "pick serviceTypeComboBox Repair", "type vendorRefEntry VR-88", "tap \"Enter Remarks\"", "type remarkEditor Noise", "tap camera_icon");
            // The server's message is shown as the error alert.
            Assert.Contains("[alert] Error: Odometer is below the last service.", phone.Run("tap confirm_icon"));
            phone.Run("answer OK");
            var screen = phone.Run("show");
            // The confirm icon is still present, so the user stays on the page.
            Assert.Contains("Image confirm_icon: confirm.png", screen);
            // A refused order returns no id, so no photo is uploaded.
            Assert.Equal(0, Sample.Count(phone, "POST", "Upload/Image?eventRecordId=5001"));
        }

        [Fact]
        public void Work_order_photos_the_server_refuses_are_sent_again_by_the_next_confirm()
        {
            // Upload replies differ only in Message: a non-empty message refuses the image, an
            // empty one accepts it.
            const string refused = "{\"Message\":\"Upload failed.\",\"Result\":null}", taken = "{\"Message\":\"\",\"Result\":null}";
            var folder = TestData.Folder(Sample.Menu(new[] { "WorkOrder" }), ("Upload/Image.json", refused));
            using var phone = new PhoneHost(folder);
            phone.Start();
            Sample.Run(phone, "row 1", "tap icon", "pick serviceTypeComboBox Repair", "type odometerEntry 120500", "type vendorRefEntry VR-88");
            // Confirm posts the order, then the refused upload raises an alert; the two OKs
            // dismiss both alerts and the page stays open.
            Sample.Run(phone, "tap \"Enter Remarks\"", "type remarkEditor Noise", "tap camera_icon", "tap confirm_icon", "answer OK", "answer OK");
            Assert.Contains("Image confirm_icon: confirm.png", phone.Run("show"));
            // Once uploads are accepted, the next confirm sends the photo again and reports
            // creation.
            File.WriteAllText(Path.Combine(folder, "Upload", "Image.json"), taken);
            Assert.Contains("[alert] Success: Work order created successfully.", phone.Run("tap confirm_icon"));
            // The retry posts Id WO03, the id the first post already created, rather than creating
            // a second order.
            Assert.Contains("\"Id\":\"WO03\"", Body(phone, "POST", "Work/Order"));
            // Refused again, this time for the update path of a listed order.
            File.WriteAllText(Path.Combine(folder, "Upload", "Image.json"), refused);
            Sample.Run(phone, "answer OK", "row 1", "tap camera_icon", "tap confirm_icon", "answer OK", "answer OK");
            Assert.Contains("Image confirm_icon: confirm.png", phone.Run("show"));
            File.WriteAllText(Path.Combine(folder, "Upload", "Image.json"), taken);
            // Same retry behaviour for a listed order: the next confirm re-sends the photo and
            // reports the update.
            Assert.Contains("[alert] Success: Work order updated successfully.", phone.Run("tap confirm_icon"));
        }

        [Fact]
        public void Stock_codes_left_empty_or_unknown_show_the_reason()
        {
            using var phone = Phone(new[] { "FleetStockBal" });
            // An empty code is refused before any lookup.
            Assert.Contains("[alert] Error: Please key in stock code.", Sample.Run(phone, "row 1", "tap btnCheck"));
            Assert.Contains("[alert] Error: Stock code not found.", Sample.Run(phone, "answer OK", "type stockCodeEntry XYZ", "tap btnCheck"));
            phone.Run("answer OK");
            // No summary editor appears after a failed lookup.
            Assert.DoesNotContain("summaryEditor", phone.Run("show"));
        }
    }
}
