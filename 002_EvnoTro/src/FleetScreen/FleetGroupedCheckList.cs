using EvnoTro.Models;

namespace EvnoTro.FleetScreen
{
    /// <summary>
    /// The fleet check list under the name the fleet apps open it by.
    /// </summary>
    public class FleetGroupedCheckList : FleetCheckList
    {
        public FleetGroupedCheckList() : base() { }

        public FleetGroupedCheckList(ListItems item, string uri) : base(item, uri) { }
    }
}
