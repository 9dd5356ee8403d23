/*
 * Groups pickup, dropoff and cargo type key-value lists; with no constructor, all three start
 * null.
 */
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsOtherListByCustomerModel
    {
        public List<clsKeyValue> PickupList { get; set; }
        public List<clsKeyValue> DropoffList { get; set; }
        public List<clsKeyValue> CargoTypeList { get; set; }
    }
}
