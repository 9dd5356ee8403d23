/*
 * Bundles lookup data for a service request form: an equipment id, its last service date, brand
 * names, vendors and caption/value pairs.
 */
using System;
using System.Collections.Generic;

namespace EvnoTro.Models
{
    //Refer clsServiceRequest

    public class clsServiceRequestNew
    {
        public clsServiceRequestNew()
        {
            EquipmentId    = string.Empty;
            BrandList      = new List<string>();
            VendorList     = new List<clsKeyValue>();
            Captions       = new List<clsCaptionValue>();
        }

        public string           EquipmentId     { get; set; }
        /// <summary>
        /// Nullable, so null stands for no date. The constructor leaves it null while creating the
        /// three lists empty.
        /// </summary>
        public DateTime?        LastServiceDate { get; set; }
        public List<string>     BrandList       { get; set; }
        public List<clsKeyValue> VendorList     { get; set; }
        public List<clsCaptionValue> Captions { get; set; }

    }
}
