/*
 * Describes one stock item on a job: cargo and product codes, description, quantity and PodQty,
 * process id, customer reference, event record id, current and new stock status, unit, reason and
 * remarks. The constructor sets every string empty and every number zero, so no property starts
 * null.
 */
namespace EvnoTro.Models
{
    public class clsSKU
    {
        public string CargoId { get; set; }
        public string ProductCode { get; set; }
        public string CargoDesc { get; set; }
        public int Qty { get; set; }
        public int PodQty { get; set; }
        public string ProcessId { get; set; }
        public string CustomerRef { get; set; }
        public long EventRecordId { get; set; }
        public string StockStatus { get; set; }
        public string NewStockStatus { get; set; }
        public string Uom { get; set; }
        public string ReasonCode { get; set; }
        public string Remarks { get; set; }
        public clsSKU()
        {
            CargoId = string.Empty; ProductCode = string.Empty; CargoDesc = string.Empty; Qty = 0;
            PodQty = 0; ProcessId = string.Empty; CustomerRef = string.Empty;
            StockStatus = string.Empty; EventRecordId = 0; ReasonCode = string.Empty; Remarks = string.Empty;
             NewStockStatus = string.Empty;
            Uom = string.Empty;
        }
    }
}
