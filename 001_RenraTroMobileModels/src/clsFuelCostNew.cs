/*
 * Carries data for a new fuel cost entry: refuel time, previous odometer, rate, card number and
 * fuel type, three flags, and lists of vendors, payment modes and captions. The constructor fills
 * the lists and flags, but FuelType stays null, RefuelDateTime DateTime.MinValue and CostRate
 * zero.
 */
using System;
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsFuelCostNew
    {
        public clsFuelCostNew()
        {
            VendorList = new List<clsKeyValue>(); PaymentModes = new List<clsKeyValue>(); Captions = new List<clsCaptionValue>();
            PreviousOdometer = 0; FuelCardNo = string.Empty;
            Attachment = false; Gps = false; ShowAck = false;
        }

        public DateTime RefuelDateTime { get; set; }
        public int PreviousOdometer { get; set; }
        public double CostRate { get; set; }
        public string FuelCardNo { get; set; }
        public string FuelType { get; set; }

        public bool Attachment { get; set; }
        public bool Gps { get; set; }
        public bool ShowAck { get; set; }

        public List<clsKeyValue> VendorList { get; set; }
        public List<clsKeyValue> PaymentModes { get; set; }
        public List<clsCaptionValue> Captions { get; set; }
    }
}
