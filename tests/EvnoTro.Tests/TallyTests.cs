/*
 * Drives a PhoneHost through the tally in, tally by pallet, tally by product and VAS screens, and
 * through the picking, packing and tally out detail pages. Each test gets its own backend data
 * folder holding its reply overrides and the menu. It opens the menu item and a list row, then
 * steers the phone with text commands. Assertions read the screen text the commands return and the
 * requests phone.Backend recorded, so each test checks both what is shown and what was sent.
 */
using System.Linq;
using EvnoTro.Host;
using Xunit;

namespace EvnoTro.Tests
{
    [Collection("phone")]
    public class TallyTests
    {
        // Opens the menu item (with the customer code as its Action) and the given row of its list.
        static PhoneHost Open(string id, int row, string action = "", params (string, string)[] data)
        {
            // Sample.Menu yields a data override, and the callback sets Action on the MainMenu
            // entry with this Id; First throws if no entry has it. Because the menu is appended
            // last, it is written after any override of the same file and wins.
            var menu = Sample.Menu(new[] { id }, r => r["MainMenu"].AsArray().First(i => (string)i["Id"] == id)["Action"] = action);
            var phone = new PhoneHost(TestData.Folder(data.Append(menu).ToArray()));
            phone.Start();
            // Opens the single menu item, then the requested row of its list.
            phone.Run("row 1");
            phone.Run("row " + row);
            return phone;
        }

        /// <summary>
        /// Single throws unless exactly one POST went to the path, so each call also checks that it
        /// was sent once; tests that post twice to one path use Last instead.
        /// </summary>
        static string Posted(PhoneHost phone, string path) => phone.Backend.Requests.Single(r => r.Method == "POST" && r.Path == path).Body;

        const string Daldania = "DAL-CHAIR-00000112345678-924";
        // EVMEVO label: part number at 55, back number at 69, mix at 75, standard quantity at 81, 88 characters.
        static readonly string Evmevo = "EVM".PadRight(55, '0') + "PART0000000042" + "BK0001" + "0012" + "00" + "0024" + "000";
        /// <summary>
        /// Builds the override for tally TI002's pallet defaults: the file name carries the product
        /// link and the reference code, and json becomes the Result beside an empty Message.
        /// </summary>
        static (string, string) Defaults(string product, string refCode, string json) =>
            ($"Default/Pallet/id=TI002&productLinkId={product}&refCode={refCode}.json", "{\"Message\":\"\",\"Result\":" + json + "}");

        [Fact]
        public void A_tally_in_row_asking_for_a_check_list_goes_on_to_its_details_once_it_is_submitted()
        {
            using var phone = Open("TallyIn", 1);
            Assert.Contains("(CheckList)", phone.Run("show"));
            phone.Run("row 1 chkItem");
            phone.Run("tap btnSubmit");
            var screen = phone.Run("show");
            Assert.Contains("== Tally In # TI001 (WMS_DetailsPage)", screen);
            Assert.Contains("1. BK0001 | Bracket kit", screen);
            Assert.Contains("\"Result\":1", Posted(phone, "Check/List?linkId=TI001"));
            // Going back from the details must land on the list, so the submitted check list is
            // not shown again.
            phone.Run("back");
            Assert.Contains("(ListViewTemplateAndroid)", phone.Run("show"));
        }

        /// <summary>
        /// Each case gives the menu, the one detail request its row must load, and a label of that
        /// record.
        /// </summary>
        [Theory]
        [InlineData("Picking", "load/PickingDetail?id=PL001&type=Picking", "Order: SO-1002")]
        [InlineData("Packing", "load/PackingDetail?id=PK001", "Order: SO-1001")]
        [InlineData("TallyOut", "load/TallyOutDetail?id=TO001", "Customer: EVMEVO")]
        public void A_picking_packing_or_tally_out_row_shows_its_record(string menu, string path, string detail)
        {
            using var phone = Open(menu, 1);
            var screen = phone.Run("show");
            Assert.Contains("(WMS_DetailsPage)", screen);
            Assert.Contains("Label: " + detail, screen);
            Assert.Contains("ListView itemList: 1 rows", screen);
            Assert.Equal(1, Sample.Count(phone, "GET", path));
        }

        [Fact]
        public void Tally_in_by_pallet_fills_the_pallet_and_posts_it()
        {
            using var phone = Open("TallyInPallet", 2);
            phone.Run("tap Tally By Pallet");
            phone.Run("type TallyByPalletEntry P0001");
            var screen = phone.Run("show");
            // Looking up P0001 fills the quantity, unit and location; the quantity is then edited
            // down to 47.
            Assert.Contains("Entry TallyByPalletQtyEntry: \"48\"", screen);
            Assert.Contains("Entry TallyByPalletQtyUOM: \"CTN\"", screen);
            Assert.Contains("Label: Location: A-01-01", screen);
            phone.Run("type TallyByPalletQtyEntry 47");
            Assert.Contains("[alert] Success: Pallet has been saved successfully.", phone.Run("tap btnConfirmTallyByPallet"));
            var body = Posted(phone, "Tally/InPalletDetailRecord");
            Assert.Contains("\"LinkId\":\"TI002\"", body);
            // The edited 47, not the looked-up 48, is what gets posted.
            Assert.Contains("\"Quantity\":47,\"Uom\":\"CTN\",\"CargoId\":\"CG-77\"", body);
            Assert.Contains("\"Id\":\"P0001\"", body);
            // Rescanning the same pallet reloads it, so the next post carries 48 again. Last is
            // needed because this is the second POST to the path, which Posted would reject.
            Sample.Run(phone, "answer OK", "tap TallyByPalletBarCode_icon", "scan P0001", "tap btnConfirmTallyByPallet");
            Assert.Contains("\"Quantity\":48,\"Uom\":\"CTN\",\"CargoId\":\"CG-77\"", phone.Backend.Requests.Last(r => r.Method == "POST").Body);
        }

        [Fact]
        public void Tally_in_by_product_posts_the_pallet_and_a_serial_product_its_serials()
        {
            using var phone = Open("TallyInProduct", 2, "", ("New/Pallet.json", "{\"Message\":\"\",\"Result\":{\"Id\":\"PLT-0099\",\"ProductCode\":\"PHONE01\",\"Qty\":3}}"));
            // The scan holds product, batch and quantity separated by commas; the test expects
            // SKU100, B88 without its hyphen, and 12 from 12.00.
            Sample.Run(phone, "tap barcode_icon", "scan SKU100,B-88,12.00");
            var screen = phone.Run("show");
            Assert.Contains("Entry qrCodeEntry: \"SKU100\"", screen);
            Assert.Contains("Entry batchNoEntry: \"B88\"", screen);
            Assert.Contains("SfComboBox unitBox: CTN [CTN | PCS]", screen);
            Assert.Contains("[alert] Success: New pallet added.", phone.Run("tap confirm_icon"));
            Assert.Contains("\"ProductCode\":\"SKU100\"", Posted(phone, "New/Pallet?linkId=TI002"));
            Assert.Contains("\"String01\":\"B88\"", Posted(phone, "New/Pallet?linkId=TI002"));
            Assert.Contains("\"Qty\":12,", Posted(phone, "New/Pallet?linkId=TI002"));
            phone.Run("answer OK");
            // The New/Pallet reply names pallet PLT-0099 for PHONE01, and that id is expected on
            // the serial page and in each serial post.
            phone.Run("type qrCodeEntry PHONE01");
            Assert.Contains("CustomEntry quantityEntry: \"2\"", phone.Run("show"));
            phone.Run("tap confirm_icon");
            phone.Run("answer OK");
            Assert.Contains("Label: Pallet Id: PLT-0099", phone.Run("show"));
            phone.Run("type serialNoEntry SN-001");
            Assert.Contains("1. SN-001", phone.Run("show"));
            Assert.Contains("\"Id\":\"PLT-0099\"", Posted(phone, "Add/SerialNo?serialNo=SN-001"));
            Sample.Run(phone, "tap Image", "scan SN-002");
            Assert.Contains("2. SN-002", phone.Run("show"));
            Assert.Equal(1, Sample.Count(phone, "POST", "Add/SerialNo?serialNo=SN-002"));
            phone.Run("back");
            // Leaving serial entry and answering No must return to an emptied product entry.
            phone.Run("answer No");
            Assert.Contains("Entry qrCodeEntry: \"\"", phone.Run("show"));
        }

        [Fact]
        public void Pallet_entry_cuts_a_DALDANIA_reference_takes_its_defaults_and_posts_the_pallet()
        {
            // DALDANIA as the menu Action selects that customer's reference handling.
            using var phone = Open("TallyIn", 2, "DALDANIA");
            phone.Run("row 1");
            var screen = phone.Run("show");
            Assert.Contains("Label: Teak, set of 2", screen);
            Assert.Contains("CustomEntry String01", screen);
            Assert.DoesNotContain("M3", screen);
            // Scanning the reference fills quantity, batch and weight. The post then carries the
            // whole reference as PalletId and its first 16 characters as ProductCode.
            Sample.Run(phone, "tap barcode_icon", "scan " + Daldania);
            screen = phone.Run("show");
            Assert.Contains("CustomEntry quantity: \"24\"", screen);
            Assert.Contains("CustomEntry String01: \"123456789\"", screen);
            Assert.Contains("CustomEntry KG: \"410\"", screen);
            Assert.Contains("[alert] Success: New pallet added.", phone.Run("tap confirm_icon"));
            var body = Posted(phone, "New/Pallet?linkId=TI002");
            Assert.Contains("\"Id\":\"TI002\",\"Qty\":24,\"Uom\":\"CTN\"", body);
            Assert.Contains("\"PalletId\":\"" + Daldania + "\",\"PalletSize\":\"STD\"", body);
            Assert.Contains("\"ProductCode\":\"DAL-CHAIR-000001\",\"StockStatus\":\"GOOD\",\"String01\":\"123456789\"", body);
            phone.Run("answer OK");
            // Typing the same reference again must raise no alert and must keep the batch.
            Assert.DoesNotContain("[alert]", phone.Run("type palletNo " + Daldania));
            Assert.Contains("CustomEntry String01: \"123456789\"", phone.Run("show"));
        }

        [Fact]
        public void VAS_charges_load_and_the_edited_list_is_posted()
        {
            using var phone = Open("TallyIn", 2);
            phone.Run("tap VAS");
            Assert.Contains("Label: Shrink wrapping", phone.Run("show"));
            // Ticks row 1 and sets it to 3, then ticks row 2, focuses its editor and sets it to 2.
            Sample.Run(phone, "check chkSelected", "type qtyEditor 3", "row 2 chkSelected", "row 2 qtyEditor", "type qtyEditor 2");
            Assert.Contains("[alert] Success: VAS recorded successfully.", phone.Run("tap btnConfirm"));
            phone.Run("answer OK");
            Assert.Contains("(WMS_DetailsPage)", phone.Run("show"));
            // Equal pins every field, their order, and both rows as selected.
            Assert.Equal("[{\"ChargeCode\":\"WRAP\",\"Description\":\"Shrink wrapping\",\"Uom\":\"PLT\",\"Qty\":3,\"IsSelected\":true},"
                + "{\"ChargeCode\":\"LABEL\",\"Description\":\"Labelling\",\"Uom\":\"CTN\",\"Qty\":2,\"IsSelected\":true}]", Posted(phone, "Save/VASChargeList?documentNo=TI002"));
        }

        [Fact]
        public void An_EVMEVO_label_fills_part_number_mix_and_standard_quantity()
        {
            // Row 2 opens product line TI002-2, whose defaults set Qty 0, so the expected quantity
            // of 24 must come from the label.
            using var phone = Open("TallyIn", 2, "EVMEVO", Defaults("TI002-2", Evmevo, "{\"Qty\":0}"));
            phone.Run("row 2");
            // The label adds up to 88 characters: 55 leading, 14 part number, 6 back number, 4
            // mix, 2 padding, 4 standard quantity and 3 trailing. The mix 0012 is expected as 12
            // and the standard quantity 0024 as 24.
            Sample.Run(phone, "tap barcode_icon", "scan " + Evmevo);
            var screen = phone.Run("show");
            Assert.Contains("CustomEntry String01: \"PART0000000042\"", screen);
            Assert.Contains("CustomEntry String02: \"12\"", screen);
            Assert.Contains("CustomEntry String03: \"24\"", screen);
            Assert.Contains("CustomEntry quantity: \"24\"", screen);
        }

        [Fact]
        public void A_BARRYNEW_batch_keeps_its_last_ten_characters()
        {
            using var phone = Open("TallyIn", 2, "BARRYNEW");
            // The 12-character batch loses its first two characters.
            Sample.Run(phone, "row 1", "tap String01", "scan XX1234567890");
            Assert.Contains("CustomEntry String01: \"1234567890\"", phone.Run("show"));
        }

        [Fact]
        public void A_scanned_reference_is_looked_up_and_the_next_entry_opens_without_it()
        {
            using var phone = Open("TallyIn", 2);
            // A known reference loads its batch. Row 2 must then open without an alert and without
            // a defaults lookup that carries an empty refCode.
            phone.Run("row 1");
            phone.Run("tap barcode_icon");
            phone.Run("scan PLT-0001");
            Assert.Contains("CustomEntry String01: \"B2024-07\"", phone.Run("show"));
            phone.Run("back");
            Assert.DoesNotContain("[alert]", phone.Run("row 2"));
            Assert.Equal(0, Sample.Count(phone, "GET", "Default/Pallet?id=TI002&productLinkId=TI002-2&refCode="));
        }

        [Fact]
        public void A_mandatory_attribute_left_empty_stops_the_pallet_until_it_is_typed_and_a_given_date_is_posted()
        {
            // PLT-0002's defaults give a quantity and a manufacturing date but no batch, which
            // leaves the mandatory String01 empty.
            using var phone = Open("TallyIn", 2, "", Defaults("TI002-1", "PLT-0002", "{\"Qty\":5,\"MfgDate\":\"2024-11-30\"}"));
            phone.Run("row 1");
            phone.Run("type palletNo PLT-0002");
            Assert.Contains("[alert] Missing field: Please fill in all mandatory field.", phone.Run("tap confirm_icon"));
            Assert.Equal(0, Sample.Count(phone, "POST", "New/Pallet?linkId=TI002"));
            // Today's date is picked for expiry, and both it and the defaults' MfgDate must reach
            // the post.
            Sample.Run(phone, "answer OK", "type String01 B-77", "pick ExpiryDate " + System.DateTime.Today.ToString("yyyy-MM-dd"), "tap confirm_icon");
            var body = Posted(phone, "New/Pallet?linkId=TI002");
            Assert.Contains("\"String01\":\"B-77\"", body);
            Assert.Contains("\"ExpiryDate\":\"" + System.DateTime.Today.ToString("yyyy-MM-dd") + "\"", body);
            Assert.Contains("\"MfgDate\":\"2024-11-30\"", body);
        }

        [Fact]
        public void An_unknown_pallet_reference_locks_the_entry()
        {
            using var phone = Open("TallyIn", 2);
            phone.Run("row 1");
            Assert.Contains("[alert] Error: Pallet reference not found.", phone.Run("type palletNo PLT-9999"));
            phone.Run("answer OK");
            Assert.Contains("Image confirm_icon: confirmDisable.png", phone.Run("show"));
        }

        [Fact]
        public void An_empty_or_unknown_pallet_id_or_an_emptied_quantity_is_not_posted()
        {
            using var phone = Open("TallyInPallet", 2);
            phone.Run("tap Tally By Pallet");
            // Empty and unknown pallet IDs are each refused on confirm.
            Assert.Contains("[alert] Error: Pallet ID cannot be empty.", phone.Run("tap btnConfirmTallyByPallet"));
            phone.Run("answer OK");
            Assert.Contains("[alert] Error: Pallet not found.", phone.Run("type TallyByPalletEntry P9999"));
            phone.Run("answer OK");
            Assert.Contains("[alert] Error: Pallet not found.", phone.Run("tap btnConfirmTallyByPallet"));
            // Typing an empty quantity must be refused as not a whole number.
            Sample.Run(phone, "answer OK", "type TallyByPalletEntry P0001", "type TallyByPalletQtyEntry ");
            Assert.Contains("[alert] Error: Quantity must be a whole number.", phone.Run("tap btnConfirmTallyByPallet"));
            Assert.Equal(0, Sample.Count(phone, "POST", "Tally/InPalletDetailRecord"));
        }

        [Fact]
        public void An_unknown_product_loads_no_defaults()
        {
            using var phone = Open("TallyInProduct", 2);
            Assert.Contains("[alert] Error: Product not found.", Sample.Run(phone, "tap barcode_icon", "scan NOPE1"));
        }

        [Fact]
        public void A_VAS_list_the_server_refuses_stays_open()
        {
            // The save reply has only a Message, which must show as an error while the charge list
            // stays open.
            using var phone = Open("TallyIn", 2, "", ("Save/VASChargeList.json", "{\"Message\":\"Document closed.\"}"));
            phone.Run("tap VAS");
            Assert.Contains("[alert] Error: Document closed.", phone.Run("tap btnConfirm"));
            phone.Run("answer OK");
            Assert.Contains("(VASChargeList)", phone.Run("show"));
        }
    }
}
