/*
 * Carries a device registration: device ids, user and company details, hardware and OS data, app
 * name and version, an owner id and an address. The constructor sets every string to empty but
 * leaves Address null. AppNameConst groups fourteen fixed app-name strings.
 */
namespace EvnoTro.Models
{
    public class clsRegister
    {
        public string DeviceId { get; set; }
        public string FirebaseId { get; set; }
        public string UserId { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string MobileNo { get; set; }
        public string CompanyName { get; set; }
        public string RegNo { get; set; }
        public string DeviceMfg { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceIdiom { get; set; }
        public string OSPlatform { get; set; }
        public string OSVer { get; set; }
        public string AppName { get; set; }
        public string AppVer { get; set; }
        
        public string OwnerId { get; set; }

        /// <summary>
        /// Unlike the strings, Address is not created by the constructor and is null until
        /// assigned.
        /// </summary>
        public clsRegisterAddress Address { get; set; }

        public clsRegister()
        {
            DeviceId        = string.Empty;
            FirebaseId      = string.Empty;
            UserId          = string.Empty;
            UserName        = string.Empty;
            Email           = string.Empty;
            MobileNo        = string.Empty;
            CompanyName     = string.Empty;
            RegNo           = string.Empty;
            DeviceMfg       = string.Empty;
            DeviceModel     = string.Empty;
            DeviceIdiom     = string.Empty;
            OSPlatform      = string.Empty;
            OSVer           = string.Empty;
            AppName         = string.Empty;
            AppVer          = string.Empty;
            OwnerId         = string.Empty;

        }


        /// <summary>
        /// A struct with only const members holds no instance data. Its strings are read as
        /// AppNameConst.Business and so on, and as constants they are compiled into the code that
        /// reads them.
        /// </summary>
        public struct AppNameConst
        {
            public const string Business = "Business";
            public const string Haulage = "Haulage";
            public const string Forwarding = "Forwarding";
            public const string Warehouse = "Warehouse";
            public const string Trucking = "Trucking";
            public const string Tracking = "Tracking";
            public const string Fleet = "Fleet";
            public const string Bus = "Bus";
            public const string Yard = "Yard";
            public const string Courier = "Courier";
            public const string Parcel = "Parcel";
            public const string Driver = "Driver";
            public const string Planner = "Planner";
            public const string Partner = "Partner";
        }
    }
}
