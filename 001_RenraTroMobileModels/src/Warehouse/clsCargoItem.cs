/*
 * Describes one cargo line of an order: text fields, a count with its unit, and dimensions and
 * weight. The constructor sets every string empty and every number to zero, so no property starts
 * null.
 */
namespace EvnoTro.Models.Warehouse
{
    public class clsCargoItem
    {
        public clsCargoItem()
        {
            OrderNo = string.Empty; Description = string.Empty; Marking = string.Empty;
            Qty = 0; Uom = string.Empty;
            Length = 0; Width = 0; Height = 0; Weight = 0;
        }
        public string OrderNo { get; set; }
        public string Description { get; set; }
        public string Marking { get; set; }
        public int Qty { get; set; }
        public string Uom { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Weight { get; set; }
    }
}
