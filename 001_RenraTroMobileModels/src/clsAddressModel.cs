/*
 * Declares an address model class that has no members at all.
 */
namespace EvnoTro.Models
{
    public class clsAddressModel
    {
    }
}
