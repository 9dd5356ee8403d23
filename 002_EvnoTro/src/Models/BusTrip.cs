/*
 * A recorded bus trip; EndTime stays null while the trip is open, which Settings.StartEndStatus
 * reads as End.
 */
using System;

namespace EvnoTro.Models
{
    public class BusTrip : Generic
    {
        public string Id { get; set; }
        public string DriverId { get; set; }
        public string TruckId { get; set; }
        public string StartGeoLoc { get; set; }
        public string EndGeoLoc { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime? EndTime { get; set; }
    }
}
