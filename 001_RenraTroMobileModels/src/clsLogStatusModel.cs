/*
 * Carries one log entry: error description, log type, device and OS details, app name and version,
 * and a time.
 */
using System;

namespace EvnoTro.Models
{
    public class clsLogStatusModel
    {
        /// <summary>
        /// Every string starts empty; LogTime is not set and stays DateTime.MinValue until the
        /// caller fills it.
        /// </summary>
        public clsLogStatusModel()
        {
            ErrDesc = string.Empty;
            DeviceId = string.Empty;
            DeviceModel = string.Empty;
            DeviceIdiom = string.Empty;
            OSPlatform = string.Empty;
            OSVer = string.Empty;
            AppName = string.Empty;
            AppVer = string.Empty;
            LogType = string.Empty;
        }

        public string    ErrDesc { get; set; }
        public string    LogType { get; set; }
        public string    DeviceId { get; set; }
        public string    DeviceModel { get; set; }
        public string    DeviceIdiom { get; set; }
        public string    OSPlatform { get; set; }
        public string    OSVer { get; set; }
        public string    AppName { get; set; }
        public string    AppVer { get; set; }
        public DateTime  LogTime { get; set; }

    }
}
