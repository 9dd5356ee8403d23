using EvnoTro.Models;
using EvnoTro.Utils;

namespace EvnoTro.LGC
{
    /// <summary>
    /// Shipment out: the receiving screen, its parcels posted as going out.
    /// </summary>
    public class OutFromChina : ChinaReceiving
    {
        public OutFromChina() : base(new ListItems { Id = "ShipmentOut", Name = "Shipment Out" })
        {
        }

        protected override string PostUri() => ControllerUtil.postOutFromChinaURL();
    }
}
