/*
 * Keyed delivery place entry with an Id, built on the Generic record base.
 */
namespace EvnoTro.Models
{
    public class HLGDeliveryPlaceList: Generic
    {
        public string Id { get; set; }
        public string Key { get; set; } 
        public string Value { get; set; }
    }
}
