/*
 * Extends clsDataRow with a vendor code, invoice number, date and item list for one inventory
 * document.
 */
using System;
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsInventory : clsDataRow
    {
        public clsInventory() : base()
        {
            VendorCode  = string.Empty;
            InvoiceNo   = string.Empty;
            Items       = new List<clsInventoryItem>();

        }

        public string  VendorCode { get; set; }
        public string  InvoiceNo { get; set; }
        /// <summary>
        /// Not set in the constructor, so it stays DateTime.MinValue until assigned.
        /// </summary>
        public DateTime DateTime { get; set; }
        public List<clsInventoryItem>  Items { get; set; }

    }
}
