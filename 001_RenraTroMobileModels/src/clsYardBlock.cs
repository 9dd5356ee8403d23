/*
 * Sizes a yard block by id, bay count and level count; the parameterless constructor leaves Id
 * null and counts zero.
 */
namespace EvnoTro.Models
{
    public class clsYardBlock
    {
        public string Id { get; set; }
        public int TotalBay { get; set; }
        public int TotalLevel { get; set; }

        public clsYardBlock()
        { }

        public clsYardBlock(string Id, int TotalBay, int TotalLevel)
        {
            this.Id = Id; this.TotalBay = TotalBay; this.TotalLevel = TotalLevel;
        }
    }
}
