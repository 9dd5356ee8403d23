/*
 * Covers the pages outside the list template: profile, equipment inquiry and list, truck map,
 * parcel pop-up, parcel in and out, attachments, bus stops, daily cash, and the Check In, Connect
 * Printer and Logout actions in the main menu's toolbar. Open starts a phone on a menu of the
 * given ids and, unless told not to, opens the first one. Tests reach later items by going back
 * and picking "row N" in the order of the ids. Checks read the rendered screen and the stub
 * backend's recorded requests; the last two tests check that empty input, bad codes and error
 * replies post nothing and list nothing.
 */
using System.Linq;
using EvnoTro.Host;
using Xunit;

namespace EvnoTro.Tests
{
    /// <summary>
    /// Shares the "phone" collection so no two phone tests run at once; Logout here also clears the
    /// process-wide Xamarin.Essentials preferences.
    /// </summary>
    [Collection("phone")]
    public class OtherPagesTests
    {
        // Starts the phone on a menu of the given items; opens the first unless open is false.
        static PhoneHost Open(string[] ids, bool open = true, params (string, string)[] data)
        {
            // The data pairs come before the menu, so they replace stub replies while the menu
            // stays the one built from ids.
            var phone = new PhoneHost(TestData.Folder(data.Append(Sample.Menu(ids)).ToArray()));
            phone.Start();
            // Callers passing data must also give open, since the data params follow it.
            if (open) phone.Run("row 1");
            return phone;
        }

        [Fact]
        public void User_info_shows_the_cached_user_and_a_new_photo_replaces_the_picture()
        {
            using var phone = Open(new[] { "LogBook" }, false);
            // Tapping the picture on the main menu opens the profile with the cached user and the
            // default icon until a photo is taken.
            var screen = phone.Run("tap profilePicture") + phone.Run("show");
            Assert.Contains("== Profile (UserInfo)", screen);
            Assert.Contains("Label: Vehicle: TRK01", screen);
            Assert.Contains("Image profilePicture: user_icon.png", screen);
            phone.Run("tap camera_icon");
            Assert.Contains("Image profilePicture: image", phone.Run("show"));
            phone.Run("back");
            // After back the main menu shows the new photo as well.
            Assert.Contains("Image profilePicture: image", phone.Run("show"));
        }

        [Fact]
        public void Equipment_inquiry_shows_the_equipment_entered()
        {
            using var phone = Open(new[] { "EqInquiry" });
            // Typing the id fetches the equipment at once, with the id in the query.
            phone.Run("type equipmentEntry TRK01");
            var screen = phone.Run("show");
            Assert.Contains("Label: TRK01 - Prime Mover", screen);
            Assert.Contains("Label: Road Tax: 31-12-2099", screen);
            Assert.Equal(1, Sample.Count(phone, "GET", "Equipment/Inquiry?equipmentId=TRK01"));
        }

        [Fact]
        public void Equipment_list_shows_the_equipment_of_the_category_chosen()
        {
            using var phone = Open(new[] { "EqList" });
            // Picking Trailer sends the category as TR in the query.
            phone.Run("pick categoryPicker Trailer");
            var screen = phone.Run("show");
            Assert.Contains("ListView equipmentList: 2 rows", screen);
            Assert.Contains("1. TRK01 | Brand: VOLVO", screen);
            Assert.Equal(1, Sample.Count(phone, "GET", "Eq/List?category=TR"));
        }

        [Fact]
        public void Truck_map_lists_each_truck_and_its_position()
        {
            using var phone = Open(new[] { "MapView" });
            var screen = phone.Run("show");
            Assert.Contains("== Truck Map | EvnoTro Demo Haulage (AllTruckMap)", screen);
            // Each row joins the truck, its position and its driver.
            Assert.Contains("1. TRK01 | 1.4927, 103.7414 | Driver: D001", screen);
            Assert.Contains("2. TRK02 | 3.0034, 101.3920 | Driver: D002", screen);
        }

        [Fact]
        public void A_cartons_parcel_row_opens_the_parcel()
        {
            using var phone = Open(new[] { "CartonBox" });
            phone.Run("row 1");
            // The first row opens the carton, and its first parcel row opens the parcel pop-up,
            // which fetches the parcel by id.
            var screen = phone.Run("row 1") + phone.Run("show");
            Assert.Contains("Label summaryLabel: Parcel :  P01 | Weight :  1.2 kg", screen);
            Assert.Contains("Label: Tracking No: YT123456789CN", screen);
            Assert.Equal(1, Sample.Count(phone, "GET", "Parcel?id=P01"));
            phone.Run("tap Close");
            // Close leaves the pop-up and returns to a list template page.
            Assert.Contains("(ListViewTemplateAndroid)", phone.Run("show"));
        }

        [Fact]
        public void Parcels_typed_or_scanned_are_posted_in_and_out()
        {
            using var phone = Open(new[] { "ParcelIn", "ShipmentOut" });
            // Typing a tracking number posts it at once to China/Receiving with this menu's id in
            // the query, then lists it as received and counts it.
            phone.Run("type codeEntry YT1");
            var screen = phone.Run("show");
            Assert.Contains("1. YT1 | Status: Received", screen);
            Assert.Contains("Label countLabel: Scanned: 1", screen);
            Assert.Contains("\"TrackingNo\":\"YT1\"", phone.Backend.Requests.Single(r => r.Path == "China/Receiving?menuId=ParcelIn").Body);
            phone.Run("back");
            phone.Run("row 2");
            // On the second item the scanner supplies the code instead, and it is posted to
            // Out/FromChina.
            phone.Run("tap barcode_icon");
            phone.Run("scan YT2");
            Assert.Contains("1. YT2 | Status: Shipped out", phone.Run("show"));
            Assert.Contains("\"TrackingNo\":\"YT2\"", phone.Backend.Requests.Single(r => r.Path == "Out/FromChina").Body);
        }

        [Fact]
        public void An_attachment_named_in_capitals_or_jpeg_opens_as_an_image()
        {
            string Data(params string[] path) => System.IO.File.ReadAllText(System.IO.Path.Combine(new[] { Repo.Root, "stubs", "Backend", "data" }.Concat(path).ToArray()));
            // The job list reply is swapped for the trucking list stub, and the attachment's name
            // becomes PHOTO.JPEG, testing capitals and the jpeg extension.
            using var phone = Open(new[] { "JobList" }, true, ("Haulage/JobList.json", Data("Trucking", "List.json")),
                ("Files/Content/recordId=501.json", Data("Files", "Content", "recordId=501.json").Replace("photo.png", "PHOTO.JPEG")));
            phone.Run("row 1");
            // Row 1 opens the job, and row 1 of its fileList opens the attachment.
            phone.Run("row 1 fileList");
            Assert.Contains("Image img: image", phone.Run("show"));
        }

        [Fact]
        public void Bus_trip_shows_its_stops_and_daily_cash_checks_out()
        {
            using var phone = Open(new[] { "InboundTrip", "DailyCash" });
            var screen = phone.Run("show");
            Assert.Contains("2. Kluang | RM 12.50", screen);
            // The trip name appears in the recorded query with its space.
            Assert.Equal(1, Sample.Count(phone, "GET", "Stops/List?trip=Inbound Trip"));
            phone.Run("back");
            phone.Run("row 2");
            Assert.Contains("Label: Cash Collected: RM 312.50", phone.Run("show"));
            // The typed amount is posted as a bare number on check out, then a success alert shows
            // and the main menu returns.
            phone.Run("type cashEntry 312.5");
            Assert.Contains("[alert] Success: Check out success. [OK]", phone.Run("tap btnCheckOut"));
            phone.Run("answer OK");
            Assert.Contains("(NewMainMenuAndroid)", phone.Run("show"));
            Assert.Equal("312.5", phone.Backend.Requests.Single(r => r.Path == "Check/Out").Body);
        }

        [Fact]
        public void Check_in_from_the_context_menu_posts_the_scanned_enterprise_and_entity()
        {
            using var phone = Open(new[] { "LogBook" }, false);
            Assert.Contains("toolbar: [Check In] [Connect Printer] [Logout]", phone.Run("show"));
            Assert.Contains("== Check In (CheckIn)", phone.Run("tap Check In") + phone.Run("show"));
            phone.Run("tap Scan");
            // The scanned text is split at the space into enterprise and entity and posted as a
            // two-item JSON array; the Check In page stays open.
            phone.Run("scan EVNOTRO HQ01");
            Assert.Equal("[\"EVNOTRO\",\"HQ01\"]", phone.Backend.Requests.Single(r => r.Path == "Check/In").Body);
            Assert.Contains("== Check In (CheckIn)", phone.Run("show"));
        }

        [Fact]
        public void Printer_popup_from_the_context_menu_takes_the_address()
        {
            using var phone = Open(new[] { "LogBook" }, false);
            var screen = phone.Run("tap Connect Printer") + phone.Run("show");
            Assert.Contains("Button btnPrint: [Change]", screen);
            // An empty address is refused, text that is not a MAC address gives a printer error,
            // and a well-formed address connects the printer.
            Assert.Contains("[alert] Error: Please fill in all the field. [OK]", phone.Run("tap btnPrint"));
            phone.Run("answer OK");
            phone.Run("type macAddressEntry not-a-mac");
            Assert.Contains("[alert] Error: Please check your printer.", phone.Run("tap btnPrint"));
            phone.Run("answer OK");
            phone.Run("type macAddressEntry AC:3F:A4:00:11:22");
            Assert.Contains("[device] printer AC:3F:A4:00:11:22 connected", phone.Run("tap btnPrint"));
        }

        [Fact]
        public void Logout_clears_the_session_and_closes_the_app()
        {
            using var phone = Open(new[] { "LogBook" }, false);
            // The request count before logout must equal the count after it, so logout calls no
            // backend.
            int requests = phone.Backend.Requests.Count;
            Assert.Contains("[device] the app has closed; starting it again signs in", phone.Run("tap Logout"));
            Assert.Contains("[host] the app has closed", phone.Run("show"));
            // The stored SessionBaseURI preference must be gone.
            Assert.False(Xamarin.Essentials.Preferences.ContainsKey("SessionBaseURI"));
            Assert.Equal(requests, phone.Backend.Requests.Count);
        }

        [Fact]
        public void Empty_fields_and_bad_codes_are_refused()
        {
            using var phone = Open(new[] { "EqInquiry", "DailyCash", "ShipmentIn" });
            // Each page refuses its own empty field, and a Check In code of a single word is
            // refused as invalid; none of these cases sends a POST.
            Assert.Contains("[alert] Error: Please fill in all the field. [OK]", phone.Run("type equipmentEntry"));
            phone.Run("answer OK");
            phone.Run("back");
            phone.Run("row 2");
            Assert.Contains("[alert] Error: Please fill in all the field. [OK]", phone.Run("tap btnCheckOut"));
            phone.Run("answer OK");
            phone.Run("back");
            phone.Run("row 3");
            Assert.Contains("[alert] Error: Please fill in all the field. [OK]", phone.Run("type codeEntry"));
            phone.Run("answer OK");
            phone.Run("back");
            phone.Run("tap Check In");
            phone.Run("tap Scan");
            Assert.Contains("[alert] Error: Invalid QR code. [OK]", phone.Run("scan EVNOTRO"));
            Assert.Equal(0, phone.Backend.Requests.Count(r => r.Method == "POST"));
        }

        [Fact]
        public void A_server_error_reply_is_shown_and_nothing_is_listed()
        {
            using var phone = Open(new[] { "EqInquiry", "ParcelIn" }, true,
                ("Equipment/Inquiry.json", "{\"Message\":\"Equipment not found.\",\"Result\":null}"),
                ("China/Receiving.json", "{\"Message\":\"Parcel already received.\",\"Result\":null}"));
            // A reply with a Message and a null Result is shown as an error alert.
            Assert.Contains("[alert] Error: Equipment not found. [OK]", phone.Run("type equipmentEntry X9"));
            phone.Run("answer OK");
            phone.Run("back");
            phone.Run("row 2");
            Assert.Contains("[alert] Error: Parcel already received. [OK]", phone.Run("type codeEntry YT1"));
            phone.Run("answer OK");
            // The refused parcel is neither listed nor counted.
            Assert.Contains("Label countLabel: Scanned: 0", phone.Run("show"));
        }
    }
}
