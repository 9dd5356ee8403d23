/*
 * Describes a stop with an id, name and rate, and can nest a list of further stops of the same
 * type.
 */
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsBusStop
    {
        public string StopId { get; set; }
        public string StopName { get; set; }
        public double Rate { get; set; }

        /// <summary>
        /// Neither constructor creates this list, so it stays null until assigned.
        /// </summary>
        public List<clsBusStop> Stops { get; set; }

        public clsBusStop()
        {

        }

        public clsBusStop(string StopId, string StopName, double Rate)
        {
            this.StopId = StopId;
            this.StopName = StopName;
            this.Rate = Rate;
        }
    }
}
