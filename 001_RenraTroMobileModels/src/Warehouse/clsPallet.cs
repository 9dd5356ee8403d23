/*
 * Holds one pallet record: identifiers, quantity and unit, dimensions, weight and volume, stacking
 * counts, product and stock status, six generic text slots, and dates kept as text. The
 * constructor gives every property a non-null starting value, empty strings and zeros, so a new
 * pallet can be read before any field is filled.
 */
namespace EvnoTro.Models.Warehouse
{
    public class clsPallet
    {
        public clsPallet()
        {
            LinkId = string.Empty; Id = string.Empty; Qty = 0; Uom = string.Empty;
            Length = 0; Width = 0; Height = 0; Weight = 0; Volume = 0;
            PalletId = string.Empty; PalletSize = string.Empty; PalletTI = 0; PalletHI = 0;
            ProductCode = string.Empty; StockStatus = string.Empty;
            String01 = string.Empty; String02 = string.Empty; String03 = string.Empty;
            String04 = string.Empty; String05 = string.Empty; String06 = string.Empty;
            ExpiryDate = string.Empty; MfgDate = string.Empty; CargoId = string.Empty;
        }
        public string LinkId { get; set; }
        public string Id { get; set; }
        public int Qty { get; set; }
        public string Uom { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Weight { get; set; }
        /// <summary>
        /// Volume is stored on its own and is not computed from Length, Width and Height, so
        /// whoever sets the dimensions has to keep it consistent.
        /// </summary>
        public double Volume { get; set; }
        public string PalletId { get; set; }
        public string PalletSize { get; set; }
        public int PalletTI { get; set; }
        public int PalletHI { get; set; }
        public string ProductCode { get; set; }
        public string StockStatus { get; set; }
        public string String01 { get; set; }
        public string String02 { get; set; }
        public string String03 { get; set; }
        public string String04 { get; set; }
        public string String05 { get; set; }
        public string String06 { get; set; }
        /// <summary>
        /// Both dates are held as strings, so this class does no date parsing or range checking.
        /// </summary>
        public string ExpiryDate { get; set; }
        public string MfgDate { get; set; }
        public string CargoId { get; set; }
    }
}
