/*
 * Drives a PhoneHost through the yard screens: gate in and gate pass, inspection with photos, the
 * yard inbound and pending storage lists, and yard block usage. Each test writes its reply
 * overrides and the menu into a fresh data folder, opens the first menu item and steers the phone
 * with text commands. It then checks the returned screen text and the requests phone.Backend
 * recorded, including how often each list reloads.
 */
using System.Linq;
using EvnoTro.Host;
using Xunit;

namespace EvnoTro.Tests
{
    [Collection("phone")]
    public class YardTests
    {
        // Starts the phone on a menu of the given items and opens the first.
        static PhoneHost Open(string[] ids, params (string, string)[] data)
        {
            // The menu is written after the test's own overrides.
            var phone = new PhoneHost(TestData.Folder(data.Append(Sample.Menu(ids)).ToArray()));
            phone.Start();
            phone.Run("row 1");
            return phone;
        }

        /// <summary>
        /// One gate pass, GP03, with three containers, to check that only the first two are shown.
        /// </summary>
        const string ThreeContainers = "{\"Message\":\"\",\"Result\":[{\"Id\":\"GP03\",\"Summary\":[{\"Caption\":\"Container No 1\",\"Value\":\"C1\"},"
            + "{\"Caption\":\"Container No 2\",\"Value\":\"C2\"},{\"Caption\":\"Container No 3\",\"Value\":\"C3\"}]}]}";

        [Fact]
        public void Gate_in_posts_the_status_of_each_container_and_shows_its_photos()
        {
            using var phone = Open(new[] { "IncomingVehicle" });
            // Joining the row output with the show output lets one assertion cover both.
            var screen = phone.Run("row 1") + phone.Run("show");
            Assert.Contains("== Gate In | EvnoTro Demo Haulage (InOutVehicle)", screen);
            Assert.Contains("Label: Haulier: TRANS LOGIC", screen);
            Assert.Contains("SfCheckBox chkWrong_2: [ ] Wrong", screen);
            // Container 1 is marked OK and container 2 Wrong; the post carries them as true and
            // false, with the remark and gate pass GP01.
            phone.Run("check chkOK_1");
            phone.Run("check chkWrong_2");
            phone.Run("type remarkTextEditor seal broken");
            Assert.Contains("[alert] Success: Container updated. [OK]", phone.Run("tap confirm_icon"));
            phone.Run("answer OK");
            Assert.Contains("\"StatusContainerNo1\":true,\"StatusContainerNo2\":false,\"Remark\":\"seal broken\",\"Id\":\"GP01\"",
                phone.Backend.Requests.Single(r => r.Path == "Save/GatePass").Body);
            phone.Run("tap camera_icon");
            Assert.Contains("(ImageViewer)", phone.Run("tap image") + phone.Run("show"));
        }

        [Fact]
        public void Gate_pass_needs_a_status_per_container_and_takes_at_most_two()
        {
            using var phone = Open(new[] { "OutgoingVehicle" }, ("Outgoing/Vehicle.json", ThreeContainers));
            phone.Run("row 1");
            // With no container ticked, confirm is refused.
            Assert.Contains("[alert] Error: Please choose container status. [OK]", phone.Run("tap confirm_icon"));
            phone.Run("answer OK");
            var screen = phone.Run("show");
            Assert.Contains("Label: C2", screen);
            Assert.DoesNotContain("C3", screen);
            // Ticking the two shown containers is enough, even though the reply named three.
            phone.Run("check chkOK_1");
            phone.Run("check chkOK_2");
            Assert.Contains("Container updated.", phone.Run("tap confirm_icon"));
        }

        [Fact]
        public void Inspection_posts_a_decimal_temperature_and_uploads_only_its_own_photos()
        {
            using var phone = Open(new[] { "Inspection" });
            // A photo is first taken from the profile page, and the checks below expect only the
            // inspection's own photo to be uploaded.
            phone.Run("back");
            phone.Run("tap profilePicture");
            phone.Run("tap camera_icon");
            phone.Run("back");
            phone.Run("row 1");
            phone.Run("row 1");
            phone.Run("tap lblTemperature");
            phone.Run("tap camera_icon");
            phone.Run("type temperatureEntry -18.5");
            phone.Run("type leadHourEntry 4");
            Assert.Contains("[alert] Success: New inspection recorded. [OK]", phone.Run("tap confirm_icon"));
            phone.Run("answer OK");
            var body = phone.Backend.Requests.Single(r => r.Path == "Save/Inspection").Body;
            // The value -18.5 must be posted as typed, with scale F, and the lead hour as a whole
            // number.
            Assert.Contains("\"ContainerId\":\"IN01\",\"Temperature\":-18.5,\"TempScale\":\"F\"", body);
            Assert.Contains("\"LeadHour\":4", body);
            // There is exactly one upload, to event record LNK01.
            Assert.Single(phone.Backend.Requests, r => r.Path.StartsWith("Upload/Image"));
            Assert.Equal(1, Sample.Count(phone, "POST", "Upload/Image?eventRecordId=LNK01"));
        }

        [Fact]
        public void Inspection_needs_both_numbers_and_uploads_nothing_when_refused()
        {
            using var phone = Open(new[] { "Inspection" }, ("Save/Inspection.json", "{\"Message\":\"Container not found.\",\"Result\":null}"));
            phone.Run("row 1");
            // With only the temperature filled, confirm is refused before any post.
            phone.Run("type temperatureEntry 5");
            Assert.Contains("[alert] Error: Please fill in all the field. [OK]", phone.Run("tap confirm_icon"));
            phone.Run("answer OK");
            // A photo is taken, yet no upload may follow once the server refuses.
            phone.Run("tap camera_icon");
            phone.Run("type leadHourEntry 2");
            Assert.Contains("[alert] Error: Container not found. [OK]", phone.Run("tap confirm_icon"));
            phone.Run("answer OK");
            Assert.Equal(0, Sample.Count(phone, "POST", "Upload/Image?eventRecordId=LNK01"));
        }

        [Fact]
        public void Yard_list_plus_and_row_post_their_action_and_refresh_the_list()
        {
            using var phone = Open(new[] { "YardInbound" });
            // The plus icon opens the container entry, and confirming it empty is refused.
            Assert.Contains("Entry containerEntry", phone.Run("tap icon") + phone.Run("show"));
            Assert.Contains("[alert] Error: Please fill in all the field. [OK]", phone.Run("tap btnConfirm"));
            phone.Run("answer OK");
            phone.Run("type containerEntry TGHU1234567");
            phone.Run("tap btnConfirm");
            Assert.Contains("\"Value\":\"TGHU1234567\"", phone.Backend.Requests.Single(r => r.Path == "Save/Yard?menuId=YardInbound").Body);
            // The list has loaded three times by now, so the save refreshed it.
            Assert.Equal(3, Sample.Count(phone, "GET", "Pending/Inbound"));
            // A row opens its summary, and confirming posts its id, PI01.
            var screen = phone.Run("row 1") + phone.Run("show");
            Assert.Contains("Label summaryLabel: Container :  SEGU6666660 | Vessel :  MV OCEAN STAR", screen);
            phone.Run("tap btnConfirm");
            Assert.Contains("\"Id\":\"PI01\"", phone.Backend.Requests.Last(r => r.Path == "Save/Yard?menuId=YardInbound").Body);
            Assert.Contains("== Yard Inbound", phone.Run("show"));
            // Five loads after the row action and eight after one more action from the menu pin
            // each reload.
            Assert.Equal(5, Sample.Count(phone, "GET", "Pending/Inbound"));
            Sample.Run(phone, "back", "row 1", "row 1", "tap btnConfirm");
            Assert.Equal(8, Sample.Count(phone, "GET", "Pending/Inbound"));
        }

        [Fact]
        public void A_refused_yard_action_keeps_the_popup()
        {
            // The yard save replies with a refusal.
            using var phone = Open(new[] { "PendingStorage" }, ("Save/Yard.json", "{\"Message\":\"Block full.\",\"Result\":null}"));
            phone.Run("row 1");
            Assert.Contains("[alert] Error: Block full. [OK]", phone.Run("tap btnConfirm"));
            phone.Run("answer OK");
            // The refused action leaves the popup open, and it was posted only once.
            Assert.Contains("(YardListPopUp, modal)", phone.Run("show"));
            Assert.Equal(1, Sample.Count(phone, "POST", "Save/Yard?menuId=PendingStorage"));
        }

        [Fact]
        public void Yard_usage_shows_each_block_and_its_use()
        {
            using var phone = Open(new[] { "YardUsage" });
            var screen = phone.Run("show");
            Assert.Contains("== Yard Usage (YardBlockZones)", screen);
            // Each block shows its name, its zone and its use as a percentage.
            Assert.Contains("Label: A1 (Z1) | 85%", screen);
            Assert.Contains("Label: B2 (Z2) | 30%", screen);
        }
    }
}
