/*
 * Holds one inventory line and derives its sale amount, cost amount and gross profit from
 * quantity, price, price adjustment, tax and unit cost.
 */
using System;

namespace EvnoTro.Models
{
    public class clsInventoryItem
    {
        public clsInventoryItem()
        {
            Brand           = string.Empty;
            LocationId      = string.Empty;
            EventRecordId   = 0;
            BarCode         = string.Empty;
            StockCode       = string.Empty;
            Description     = string.Empty;
            Category        = string.Empty;
            Remarks         = string.Empty;
            Qty             = 0;
            Price           = 0;
            PriceAdj        = 0;
            TaxAmount       = 0;
            Cost            = 0;
        }

        public string  Brand { get; set; }
        public string  LocationId { get; set; }
        public int     EventRecordId { get; set; }
        public string  BarCode { get; set; }
        public string  StockCode { get; set; }
        public string  Description { get; set; }
        public string  Category { get; set; }
        public string  Remarks { get; set; }
        public double  Qty { get; set; }
        public double  Price { get; set; }
        public double  PriceAdj { get; set; }
        public double  TaxAmount { get; set; }
        public double  Cost { get; set; }

        public double Amount
        {
            // Quantity times adjusted price is rounded to 2 places with Math.Round's default
            // banker's rounding. Tax is added unrounded and once per line; e.g. Qty 3, Price 1.20,
            // PriceAdj 0.05 and TaxAmount 0.30 give 3.75 + 0.30 = 4.05.
            get { return Math.Round(Qty * (Price + PriceAdj),2) + TaxAmount; }
        }

        public double CostAmount
        {
            // For example, Qty 3 at Cost 1.00 gives 3.00.
            get { return Math.Round(Qty * Cost,2); }
        }

        public double GrossProfit
        {
            // Tax stays inside Amount, so with the figures above profit is 4.05 - 3.00 = 1.05.
            get { return Amount - CostAmount; }
        }
    }
}
