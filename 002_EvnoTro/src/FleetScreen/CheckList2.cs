using System.Collections.Generic;
using EvnoTro.Models;

namespace EvnoTro.FleetScreen
{
    /// <summary>
    /// The items left unticked on the fleet check list, as a check list submitted with the link id.
    /// </summary>
    public class CheckList2 : CheckList
    {
        public CheckList2(List<clsKeyValue> items, string checkListLinkId) : base(items, checkListLinkId) { }
    }
}
