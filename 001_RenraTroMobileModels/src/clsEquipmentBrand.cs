/*
 * Pairs an equipment brand with a model name, both starting as empty strings.
 */
namespace EvnoTro.Models
{
    public class clsEquipmentBrand
    {
        public clsEquipmentBrand()
        {
            Brand = string.Empty;
            Model = string.Empty;
        }

        public string Brand { get; set; }
        public string Model { get; set; }
    }
}
