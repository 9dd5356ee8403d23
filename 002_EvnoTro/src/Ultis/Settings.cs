/*
 * Keeps session values and app options in Xamarin.Essentials Preferences, one key per property.
 * Every property goes through the private Get and Set overloads, which take the key from the
 * calling property's name. Reads therefore go to storage each time, with nothing cached in memory.
 * Strings and bools are stored directly and the signed-in user as JSON, while StartEndStatus is
 * computed from the local trip database instead of being stored.
 */
using System.Runtime.CompilerServices;
using EvnoTro.Models;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace EvnoTro.Ultis
{
    /// <summary>
    /// The session and the app's choices, kept in the phone's preferences. Sign-in leaves the
    /// session there (App, SessionBaseURI, SessionUserItem, Language, EnterpriseName...).
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// The key is the caller's member name, so renaming a property makes it read a different
        /// key and the values stored before are no longer found; the argument is the default
        /// returned when the key is missing.
        /// </summary>
        static string Get(string value = "", [CallerMemberName] string key = "") => Preferences.Get(key, value);
        static void Set(string value, [CallerMemberName] string key = "") => Preferences.Set(key, value);
        /// <summary>
        /// Bool overloads: a call with a bool argument picks these, while Get() with no argument
        /// resolves to the string one.
        /// </summary>
        static bool Get(bool value, [CallerMemberName] string key = "") => Preferences.Get(key, value);
        static void Set(bool value, [CallerMemberName] string key = "") => Preferences.Set(key, value);

        public static string App { get => Get(); set => Set(value); }
        public static string SessionBaseURI { get => Get(); set => Set(value); }
        public static string SubTitle { get => Get(); set => Set(value); }
        /// <summary>
        /// Language reads English until something is stored; the other non-empty defaults, such as
        /// No, 0 or Allow, work the same way.
        /// </summary>
        public static string Language { get => Get("English"); set => Set(value); }
        public static string EnterpriseName { get => Get(); set => Set(value); }
        public static clsLogin SessionUserItem
        {
            // Each read deserializes a new object, so a change to a property of the returned
            // clsLogin is kept only after the whole object is assigned back; a null result becomes
            // an empty clsLogin.
            get => JsonConvert.DeserializeObject<clsLogin>(Get()) ?? new clsLogin();
            set => Set(JsonConvert.SerializeObject(value));
        }
        public static string SessionUserId { get => Get(); set => Set(value); }
        public static string SessionCurrentJobId { get => Get(); set => Set(value); }
        public static string FireID { get => Get("firebase"); set => Set(value); }
        public static string List { get => Get(); set => Set(value); }
        public static string RefreshListView { get => Get("No"); set => Set(value); }
        public static string UpdateTime { get => Get(); set => Set(value); }
        public static string MiteRenBaseURL { get => Get(); set => Set(value); }
        public static string TripRecordID { get => Get(); set => Set(value); }
        public static string TruckPrefix { get => Get(); set => Set(value); }
        public static string DriverPrefix { get => Get(); set => Set(value); }
        public static string Title { get => Get(); set => Set(value); }
        public static string QRProcessId { get => Get(); set => Set(value); }
        public static string QRDriverId { get => Get(); set => Set(value); }
        public static string WorkOrderID { get => Get(); set => Set(value); }
        public static string EquipmentID { get => Get(); set => Set(value); }
        public static string RandomWorkOrderID { get => Get(); set => Set(value); }
        public static string RandomWorkOrderNumber { get => Get("0"); set => Set(value); }
        public static string HLGContainerNoCheck { get => Get("Allow"); set => Set(value); }
        public static string SupportEventRecordID { get => Get(); set => Set(value); }
        public static bool AccessAllowance { get => Get(false); set => Set(value); }
        public static bool AttendanceCheckListMandatory { get => Get(false); set => Set(value); }
        public static bool ShowCheckListMainMenu { get => Get(false); set => Set(value); }
        public static bool IsFromQR { get => Get(false); set => Set(value); }
        public static bool IsFromCheckList { get => Get(false); set => Set(value); }
        public static bool AllowManualBarCode { get => Get(false); set => Set(value); }
        public static bool iOSCameraPermissionDeniedBefore { get => Get(false); set => Set(value); }
        public static bool iOSStoragePermissionDeniedBefore { get => Get(false); set => Set(value); }

        /// <summary>
        /// What the bus button offers next: "End" while the last stored trip is open, else "Start".
        /// </summary>
        public static string StartEndStatus
        {
            get
            {
                // Qualified with the namespace because inside this class App names the string
                // property, not the application class.
                BusTrip trip = EvnoTro.App.Database.GetBusTrip();
                // A trip whose EndTime is null is still running, so End is offered; no trip or a
                // closed one gives Start.
                return trip != null && trip.EndTime == null ? "End" : "Start";
            }
        }
    }
}
