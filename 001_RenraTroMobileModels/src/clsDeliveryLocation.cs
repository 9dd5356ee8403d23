/*
 * Names a delivery location with wharf and depot flags; both strings start null.
 */
namespace EvnoTro.Models
{
    public class clsDeliveryLocation
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public bool IsWharf { get; set; }
        public bool IsDepot { get; set; }
    }
}
