/*
 * Carries the defaults and choices for creating a pallet: default stock status, unit and quantity,
 * lists of pallet sizes, product units, stock statuses and attributes, and control values for
 * volume and weight. Every list starts empty rather than null, and IsSerial starts false.
 */
using System.Collections.Generic;

namespace EvnoTro.Models.Warehouse
{
    public class clsPalletNew
    {
        public clsPalletNew()
        {
            DefaultStockStatus = string.Empty; DefaultProductUom = string.Empty;
            DefaultQty = 0;
            PalletSize = new List<clsKeyValue>(); ProductUom = new List<clsKeyValue>(); StockStatus = new List<clsKeyValue>();
            Attribute = new List<clsAttribute>();
            ControlVolume = string.Empty; ControlWeight = string.Empty;
            IsSerial = false;
        }

        public string DefaultStockStatus { get; set; }
        public string DefaultProductUom { get; set; }
        public int DefaultQty { get; set; }

        public List<clsKeyValue> PalletSize { get; set; }
        public List<clsKeyValue> ProductUom { get; set; }
        public List<clsKeyValue> StockStatus { get; set; }
        public List<clsAttribute> Attribute { get; set; }
        public string ControlVolume { get; set; }
        public string ControlWeight { get; set; }
        public bool IsSerial { get; set; }
    }
}
