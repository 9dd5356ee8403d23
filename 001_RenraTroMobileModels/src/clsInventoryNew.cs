/*
 * Bundles the vendor, category, location and brand lookup lists, each created empty so callers can
 * fill them without null checks.
 */
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsInventoryNew
    {
        public clsInventoryNew()
        {
            VendorList = new List<clsKeyValue>();
            CategoryList = new List<clsKeyValue>();
            LocationList = new List<clsKeyValue>();
            BrandList = new List<clsKeyValue>();
        }

        public List<clsKeyValue> VendorList { get; set; }
        public List<clsKeyValue> CategoryList { get; set; }
        public List<clsKeyValue> LocationList { get; set; }
        public List<clsKeyValue> BrandList { get; set; }

    }
}
