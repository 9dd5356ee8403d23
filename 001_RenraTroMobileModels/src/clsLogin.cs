/*
 * Holds the result of a login: session and user identity, server and login times, company texts,
 * upload and image limits, feature flags, language, driver and truck ids with prefixes, a
 * checklist, menus and a container-number validation mode. The constructor gives each collection
 * an empty list and fixes the defaults below. The two nested enums type the Language and
 * ContainerNoValidation settings.
 */
using System;
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsLogin
    {
        public clsLogin()
        {
            MainMenu            = new List<clsMenuItem>();
            ContextMenu         = new List<clsDataRow>();
            SessionId           = string.Empty;
            UserId              = string.Empty;
            UserName            = string.Empty;
            ServiceId           = string.Empty;
            CompanyName         = string.Empty;
            SubTitle            = string.Empty;
            OperationPhone      = string.Empty;
            // A new login starts with ImageSize 1024, MaxUploadFile 10, English, validation mode
            // Allow and manual entry allowed. Every flag set here except AllowManual starts false.
            ImageSize           = 1024;
            MaxUploadFile       = 10;
            Language            = LanguageEnum.English;
            GetLogo             = false;
            GetSignature        = false;
            GetGPS              = false;
            GpsTracking         = 0;
            AttEqCheck          = false;
            DriverId            = string.Empty;
            TruckId             = string.Empty;
            TruckPrefix         = string.Empty;
            DriverPrefix        = string.Empty;
            TrailerPrefix       = string.Empty;
            Checklist           = new List<clsCheckListItem>();
            CheckListLinkId     = string.Empty;
            ContainerNoValidation = ContainerNoValidationEnum.Allow;
            AllowManual         = true;
            AccessAllowance      = false;
            LHUrl = string.Empty;
        }

        public string SessionId { get; set; }
        public string UserId { get; set; }
        public string UserName { get; set; }
        public string ServiceId { get; set; }
        /// <summary>
        /// ServerTime and LoginTime are not set by the constructor and stay DateTime.MinValue.
        /// </summary>
        public DateTime ServerTime { get; set; }
        public DateTime LoginTime { get; set; }
        public string CompanyName { get; set; }
        public string OperationPhone { get; set; }
        public string SubTitle { get; set; }
        public int ImageSize { get; set; }
        public int MaxUploadFile { get; set; }
        public bool GetLogo { get; set; }
        public bool GetSignature { get; set; }
        public bool GetGPS { get; set; }
        public int GpsTracking { get; set; }
        public bool AttEqCheck { get; set; }

        public LanguageEnum Language { get; set; }
        public string DriverId { get; set; }
        public string TruckId { get; set; }

        public string TruckPrefix { get; set; }
        public string TrailerPrefix { get; set; }
        public string DriverPrefix { get; set; }

        public List<clsCheckListItem> Checklist { get; set; }

        public string CheckListLinkId { get; set; }

        public List<clsMenuItem> MainMenu { get; set; }
        public List<clsDataRow> ContextMenu { get; set; }

        public ContainerNoValidationEnum ContainerNoValidation { get; set; }

        public bool   AccessAllowance { get; set; }
        /// <summary>
        /// AttachmentMandatory and AttendanceMandatory are not set by the constructor, so they
        /// default to false.
        /// </summary>
        public bool   AttachmentMandatory { get; set; }
        public bool   AllowManual { get; set; }
        public string LHUrl { get; set; }
        public bool AttendanceMandatory { get; set; }


        /// <summary>
        /// Explicit numbers fix each member's integer value, so 0, 1 and 2 keep their meaning if
        /// the members are reordered.
        /// </summary>
        public enum ContainerNoValidationEnum
        {
            NoChecking      = 0,
            Allow           = 1,
            Block           = 2
        }

        /// <summary>
        /// Numbered the same way; English, 0, is the constructor's default.
        /// </summary>
        public enum LanguageEnum
        {
            English = 0,
            Malay   = 1,
            Chinese = 2
        }
    }


}
