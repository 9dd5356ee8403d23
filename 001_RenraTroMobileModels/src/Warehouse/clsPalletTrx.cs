/*
 * Records one pallet transaction as old and new location and old and new stock status, with
 * quantity, unit, reason and serial details; it derives from clsDataRow. The constructor sets each
 * of its own strings empty, its numbers to zero and IsSerial false, so unset fields read as blank,
 * not null.
 */
namespace EvnoTro.Models.Warehouse
{
    public class clsPalletTrx : clsDataRow
    {
        public clsPalletTrx()
        {
            LinkId = string.Empty;
            OldLocation = string.Empty; NewLocation = string.Empty; OldStockStatus = string.Empty;
            NewStockStatus = string.Empty; CheckDigit = 0; Quantity = 0; Uom = string.Empty;
            CargoId = string.Empty; ReasonCode = string.Empty; String02 = string.Empty;
            IsSerial = false; SerialCount = 0;
        }
        public string LinkId { get; set; }
        public string OldLocation { get; set; }
        public string NewLocation { get; set; }
        public string OldStockStatus { get; set; }
        public string NewStockStatus { get; set; }
        public int CheckDigit { get; set; }
        public int Quantity { get; set; }
        public string Uom { get; set; }
        public string CargoId { get; set; }
        public string ReasonCode { get; set; }
        public string String02 { get; set; }
        public bool IsSerial { get; set; }
        public int SerialCount { get; set; }
    }
}
