/*
 * Adds layout data to a yard block: zone, font size, position, width, height, colors as text, text
 * and side view flags, and utilization. Only the parameterless constructor exists, so Id starts
 * null.
 */
namespace EvnoTro.Models
{
    public class clsYardMapBlock : clsYardBlock
    {
        public string ZoneCode { get; set; }
        public int FontSize { get; set; }
        public int TopPos { get; set; }
        public int LeftPos { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string ForeColor { get; set; }
        public string BackColor { get; set; }
        public bool VerticalText { get; set; }
        public bool Sideview { get; set; }
        public int Utilization { get; set; }

        public clsYardMapBlock()
        { }
    }
}
