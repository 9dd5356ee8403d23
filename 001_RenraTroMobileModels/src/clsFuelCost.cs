using System;

namespace EvnoTro.Models
{
    public class clsFuelCost
    {
        public clsFuelCost()
        {
            // Every string property is set to empty here so callers can read them without null
            // checks. RefuelDateTime stays DateTime.MinValue and the nullable numbers stay null.
            TruckId = string.Empty; DriverId = string.Empty; VendorCode = string.Empty;
            FuelCardNo = string.Empty; VoucherNo = string.Empty;
            OtherRef = string.Empty; LinkId = string.Empty;
        }

        public long RecordId { get; set; }
        public string TruckId { get; set; }
        public string DriverId { get; set; }
        public string VendorCode { get; set; }
        public DateTime RefuelDateTime { get; set; }
        public PaymentModeEnum PaymentMode { get; set; }
        public double? Quantity { get; set; }
        public double? CostRate { get; set; }
        public int? Odometer { get; set; }
        public string FuelCardNo { get; set; }
        public string VoucherNo { get; set; }
        public string OtherRef { get; set; }
        public string LinkId { get; set; }

        public enum PaymentModeEnum { Cash, Card }
    }
}
