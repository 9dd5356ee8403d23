/*
 * Records one truck trip from start to end: times, odometer readings, locations, status, load and
 * service codes, and location and caption lists. The constructor sets TrxStatus to 5, but Id,
 * TruckId, DriverId, LinkId and the location names and geo positions start null.
 */
using System;
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsTrip
    {
        public clsTrip()
        {
            TrxStatus = 5; LocationList = new List<clsKeyValue>(); Captions = new List<clsCaptionValue>();
            LoadType = string.Empty; ServiceCode = string.Empty; Utilization = 0;
        }

        public string Id { get; set; }
        public string TruckId { get; set; }
        public string DriverId { get; set; }
        public DateTime StartTime { get; set; }
        public int? StartOdometer { get; set; }
        public string StartLocationName { get; set; }
        public string StartGeoLoc { get; set; }
        public DateTime? EndTime { get; set; }
        public int? EndOdometer { get; set; }
        public string EndLocationName { get; set; }
        public string EndGeoLoc { get; set; }
        public int? TrxStatus { get; set; }
        public string LinkId { get; set; }
        public string LoadType { get; set; }
        public string ServiceCode { get; set; }
        /// <summary>
        /// Returns 0 until EndOdometer has a value and counts a missing StartOdometer as 0; start
        /// 100 and end 250 give 150, while an end below the start takes the else branch, so start
        /// 999990 and end 5 give 999999 - 999990 + 5 = 14.
        /// </summary>
        public int TravelDistance { get { if (EndOdometer.HasValue) { if (EndOdometer >= StartOdometer.GetValueOrDefault()) { return EndOdometer.GetValueOrDefault() - StartOdometer.GetValueOrDefault(); } else { return 999999 - StartOdometer.GetValueOrDefault() + EndOdometer.GetValueOrDefault(); } } return 0; } }
        public int Utilization { get; set; }

        public List<clsKeyValue> LocationList { get; set; }
        public List<clsCaptionValue> Captions { get; set; }
    }
}
