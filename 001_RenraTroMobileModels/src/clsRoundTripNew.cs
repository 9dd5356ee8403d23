/*
 * Supplies the choice lists for a round trip: operators, type sizes, WB prefixes and delivery
 * locations as clsDeliveryLocation. All four lists start empty, not null.
 */
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsRoundTripNew
    {
        public List<string> OperatorList { get; set; }
        public List<string> TypeSizeList { get; set; }
        public List<string> WBPrefixList { get; set; }
        public List<clsDeliveryLocation> LocationList { get; set; }
        public clsRoundTripNew()
        {
            OperatorList = new List<string>(); TypeSizeList = new List<string>(); WBPrefixList = new List<string>();
            LocationList = new List<clsDeliveryLocation>();
        }
    }
}
