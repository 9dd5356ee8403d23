/*
 * Describes one selectable charge line with code, description, unit and quantity; IsSelected
 * starts false and every string starts empty.
 */
namespace EvnoTro.Models.Warehouse
{
    public class clsVasModel
    {
        public clsVasModel()
        {
            ChargeCode = string.Empty; Description = string.Empty; Uom = string.Empty;
            Qty = 0; IsSelected = false;
        }
        public string ChargeCode { get; set; }
        public string Description { get; set; }
        public string Uom { get; set; }
        public int Qty { get; set; }
        public bool IsSelected { get; set; }
    }
}
