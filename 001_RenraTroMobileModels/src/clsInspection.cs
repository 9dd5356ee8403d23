/*
 * Holds an inspection reading for a container, derived from clsDataRow: temperature with a scale
 * code defaulting to C, a remark and a lead hour. LinkId starts null and DocumentTime at
 * DateTime.MinValue.
 */
using System;

namespace EvnoTro.Models
{
    public class clsInspection : clsDataRow
    {
        public clsInspection()
        {
            ContainerId = string.Empty;
            Temperature = 0;
            TempScale = "C";
            Remark = string.Empty;
            LeadHour = 0;
        }

        public DateTime DocumentTime { get; set; }
        public string ContainerId { get; set; }
        public double Temperature { get; set; }
        public string TempScale { get; set; }
        public string Remark { get; set; }
        public int LeadHour { get; set; }
        public string LinkId { get; set; }
    }
}
