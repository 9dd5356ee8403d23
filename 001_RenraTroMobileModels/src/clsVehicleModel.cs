/*
 * Declares clsVehicleModel, a class with no members at all.
 */
namespace EvnoTro.Models
{
    public class clsVehicleModel
    {
    }
}
