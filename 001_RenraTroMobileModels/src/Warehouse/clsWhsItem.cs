/*
 * Describes one warehouse line: product, ordered and loaded quantities, location, pallet,
 * reference, a caption-value summary and a back color held as text. The constructor makes every
 * string empty, both quantities zero and Summary an empty list, so nothing starts null.
 */
using System.Collections.Generic;

namespace EvnoTro.Models.Warehouse
{
    public class clsWhsItem
    {
        public clsWhsItem()
        {
            ProductCode = string.Empty;
            OrderQty = 0; LoadQty = 0;
            Description = string.Empty; ProductLinkId = string.Empty;
            LocationId = string.Empty;
            PalletId = string.Empty; RefNo = string.Empty;
            BackColor = string.Empty; Summary = new List<clsCaptionValue>();
        }

        public string ProductCode { get; set; }
        public int OrderQty { get; set; }
        public int LoadQty { get; set; }
        public string Description { get; set; }
        public string ProductLinkId { get; set; }
        public string LocationId { get; set; }
        public string PalletId { get; set; }
        public string RefNo { get; set; }
        public List<clsCaptionValue> Summary { get; set; }
        public string BackColor { get; set; }
    }
}
