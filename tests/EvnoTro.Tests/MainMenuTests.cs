/*
 * Holds Sample, the helpers the phone tests share, and the main-menu tests. Sample reads stub
 * files under the repository root: Session writes an edited copy of the stored session to a new
 * temp folder and returns its path for PhoneHost, Menu rebuilds the Download/Menu reply with a
 * chosen subset of entries, and Count tallies the requests the backend recorded. The tests start
 * PhoneHost on such folders and check what the main menu shows, when the menu is downloaded again,
 * and which pages its rows and the session settings open.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using EvnoTro.Host;
using Xunit;

namespace EvnoTro.Tests
{
    // The sample session and menu download with a few values changed, for one test.
    static class Sample
    {
        /// <summary>
        /// Path parts are joined under Repo.Root, so callers name a stub by its folders below the
        /// repository.
        /// </summary>
        static string Read(params string[] path) => File.ReadAllText(Path.Combine(new[] { Repo.Root }.Concat(path).ToArray()));

        /// <summary>
        /// Each change overwrites one top-level key of the stored session; a new temp subdirectory
        /// per call keeps tests from writing over one another's session file.
        /// </summary>
        public static string Session(params (string key, JsonNode value)[] changes)
        {
            var session = JsonNode.Parse(Read("stubs", "Host", "session.json"));
            foreach (var (key, value) in changes) session[key] = value;
            var file = Path.Combine(Directory.CreateTempSubdirectory("session-").FullName, "session.json");
            File.WriteAllText(file, session.ToJsonString());
            return file;
        }

        // The menu download holding only the Info entry and the given menu ids; change edits its Result.
        public static (string, string) Menu(string[] ids, Action<JsonNode> change = null)
        {
            var menu = JsonNode.Parse(Read("stubs", "Backend", "data", "Download", "Menu.json"));
            // Entries keep the stub file's order; the deep clones are needed because a JsonNode
            // can have only one parent, and the new JsonArray would reject nodes still held by the
            // old one.
            var items = menu["Result"]["MainMenu"].AsArray().Where(i => (string)i["Id"] == "Info" || ids.Contains((string)i["Id"]))
                .Select(i => i.DeepClone()).ToArray();
            menu["Result"]["MainMenu"] = new JsonArray(items);
            // change runs after the filtering, so it can edit or replace the filtered MainMenu or
            // add keys to Result.
            change?.Invoke(menu["Result"]);
            // The first item is the relative path the reply is written to in the data folder, as
            // the Pull test shows by rewriting that file.
            return ("Download/Menu.json", menu.ToJsonString());
        }

        /// <summary>
        /// Outputs are joined in command order, so text raised by any one of the commands can be
        /// found in the result.
        /// </summary>
        public static string Run(PhoneHost phone, params string[] commands) => string.Concat(commands.Select(phone.Run));

        /// <summary>
        /// The path must match exactly, query string included.
        /// </summary>
        public static int Count(PhoneHost phone, string method, string path) => phone.Backend.Requests.Count(r => r.Method == method && r.Path == path);
    }

    [Collection("phone")]
    public class MainMenuTests
    {
        [Fact]
        public void Start_downloads_the_menu_and_shows_user_expiry_and_items()
        {
            using var phone = new PhoneHost(TestData.Folder());
            phone.Start();
            var screen = phone.Run("show");
            Assert.Contains("Label: Ali Bin Ahmad", screen);
            Assert.Contains("Label: Vehicle: TRK01", screen);
            Assert.Contains("Label expiryLabel: Expiry", screen);
            Assert.Contains("Label: Road Tax", screen);
            // The full stub menu yields 57 rows, and Profile appears nowhere on the screen.
            Assert.Contains("ListView listView: 57 rows", screen);
            Assert.Contains("7. Job List | Pending: 2", screen);
            Assert.DoesNotContain("Profile", screen);
            Assert.Equal(1, Sample.Count(phone, "GET", "Download/Menu"));
        }

        [Fact]
        public void Pull_downloads_again_and_shows_only_the_new_menu()
        {
            var folder = TestData.Folder(Sample.Menu(new[] { "LogBook", "JobList" }));
            using var phone = new PhoneHost(folder);
            phone.Start();
            Assert.Contains("listView: 2 rows", phone.Run("show"));
            // The new menu replaces the reply file after start, so only the pull sees it.
            File.WriteAllText(Path.Combine(folder, "Download", "Menu.json"), Sample.Menu(new[] { "FuelCost" }).Item2);
            phone.Run("refresh");
            var screen = phone.Run("show");
            Assert.Contains("listView: 1 rows", screen);
            Assert.Contains("1. Fuel Cost", screen);
            Assert.Equal(2, Sample.Count(phone, "GET", "Download/Menu"));
        }

        [Fact]
        public void A_menu_an_hour_old_is_downloaded_again()
        {
            // The time is written in the current culture's ToString format; at two hours old it is
            // past the hour limit, so starting downloads the menu a second time.
            var session = Sample.Session(("UpdateTime", DateTime.Now.AddHours(-2).ToString()));
            using var phone = new PhoneHost(TestData.Folder(), session);
            phone.Start();
            Assert.Equal(2, Sample.Count(phone, "GET", "Download/Menu"));
        }

        [Fact]
        public void A_menu_with_no_entries_is_downloaded_once_more_then_shown_empty()
        {
            // The id list and MainMenu are both empty; such a reply is fetched once more, and when
            // still empty it is shown as 0 rows.
            using var phone = new PhoneHost(TestData.Folder(Sample.Menu(new string[0], r => r["MainMenu"] = new JsonArray())));
            phone.Start();
            Assert.Contains("listView: 0 rows", phone.Run("show"));
            Assert.Equal(2, Sample.Count(phone, "GET", "Download/Menu"));
        }

        [Fact]
        public void A_pending_check_list_opens_before_the_menu()
        {
            var menu = Sample.Menu(new[] { "LogBook" }, r =>
            {
                r["Checklist"] = JsonNode.Parse("[{\"Category\":\"Truck\",\"Key\":\"Tyres\",\"Value\":\"Tyres ok\"}]");
                r["CheckListLinkId"] = "CL01";
            });
            using var phone = new PhoneHost(TestData.Folder(menu));
            // Start's output and the screen are joined, so the check list is found whichever of
            // the two shows it.
            Assert.Contains("(CheckList)", phone.Start() + phone.Run("show"));
        }

        [Fact]
        public void A_menu_item_opens_its_list_after_the_location_check()
        {
            using var phone = new PhoneHost(TestData.Folder(Sample.Menu(new[] { "JobList" })));
            phone.Start();
            phone.Run("row 1");
            Assert.Contains("== Job List | EvnoTro Demo Haulage (ListViewTemplateAndroid)", phone.Run("show"));
            Assert.Equal(1, Sample.Count(phone, "GET", "Haulage/JobList"));
        }

        [Fact]
        public void Check_in_posts_the_scanned_code_without_its_ATT_prefix()
        {
            using var phone = new PhoneHost(TestData.Folder(Sample.Menu(new[] { "Attendance" })));
            phone.Start();
            // Attendance with its stub action opens the scanner page.
            Assert.Contains("== Scan (ZXingScannerPage)", phone.Run("row 1") + phone.Run("show"));
            phone.Run("scan ATT|ENT01|LOC1");
            Assert.Contains("== Main Menu", phone.Run("show"));
            // The ATT| prefix is stripped and the rest is posted as a JSON string.
            Assert.Equal("\"ENT01|LOC1\"", phone.Backend.Requests.Single(r => r.Path == "Check/In").Body);
        }

        [Fact]
        public void Check_out_posts_an_empty_code_and_opens_the_mandatory_check_list()
        {
            var menu = Sample.Menu(new[] { "Attendance" }, r =>
            {
                // Entry 1 of the filtered MainMenu gets the Check Out action, and AttEqCheck makes
                // a check list follow the check out.
                r["MainMenu"][1]["Action"] = "Check Out";
                r["AttEqCheck"] = true;
            });
            using var phone = new PhoneHost(TestData.Folder(menu));
            phone.Start();
            Assert.Contains("[alert] Confirm check out? [Yes] [No]", phone.Run("row 1"));
            Assert.Contains("[alert] Success: Check out success. [OK]", phone.Run("answer Yes"));
            phone.Run("answer OK");
            Assert.Contains("(FleetCheckList)", phone.Run("show"));
            // Check out posts an empty JSON string to the same Check/In path that check in uses.
            Assert.Equal("\"\"", phone.Backend.Requests.Single(r => r.Path == "Check/In").Body);
        }

        [Fact]
        public void Bus_button_starts_then_ends_a_trip()
        {
            // Setting App to this bus app id gives the main menu a Start/End trip button.
            var session = Sample.Session(("App", "renratro.Mobile.AILSBUS"));
            using var phone = new PhoneHost(TestData.Folder(), session);
            phone.Start();
            Assert.Contains("SfButton StartEndButton: [Start]", phone.Run("show"));
            // A GPS fix is set before the first tap; each tap then flips the button text between
            // Start and End.
            phone.Run("gps 3.0,101.4");
            phone.Run("tap StartEndButton");
            Assert.Contains("SfButton StartEndButton: [End]", phone.Run("show"));
            phone.Run("tap StartEndButton");
            Assert.Contains("SfButton StartEndButton: [Start]", phone.Run("show"));
        }

        [Fact]
        public void An_invalid_session_reply_ends_the_session()
        {
            using var phone = new PhoneHost(TestData.Folder(("Download/Menu.json", "{\"Message\":\"Invalid Session !\",\"Result\":null}")));
            // "Invalid Session !" in Message makes the download fail; after OK the app closes, and
            // no second download is tried.
            Assert.Contains("Error: Invalid Session ! [OK]", phone.Start());
            var screen = phone.Run("answer OK") + phone.Run("show");
            Assert.Contains("[host] the app has closed", screen);
            Assert.Equal(1, Sample.Count(phone, "GET", "Download/Menu"));
        }
    }
}
