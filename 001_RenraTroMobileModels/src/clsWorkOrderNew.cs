/*
 * Bundles lookup data for a new work order form: last service date, vendors, issue texts, order
 * types, captions, equipment brands and a year list. Every list is created empty here, while
 * LastServiceDate is nullable and stays null until set.
 */
using System;
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsWorkOrderNew
    {
        public clsWorkOrderNew()
        {
            VendorList  = new List<clsKeyValue>();
            IssueList   = new List<string>();
            WOTypeList  = new List<clsWorkOrderType>();
            Captions    = new List<clsCaptionValue>();

            BrandList   = new List<clsEquipmentBrand>();

            YearList = new List<clsKeyValue>();

        }

        public DateTime? LastServiceDate { get; set; }
        public List<clsKeyValue> VendorList { get; set; }
        public List<string> IssueList { get; set; }
        public List<clsWorkOrderType> WOTypeList { get; set; }
        public List<clsCaptionValue>  Captions { get; set; }

        public List<clsEquipmentBrand> BrandList { get; set; }

        public List<clsKeyValue> YearList { get; set; }
    }
}
