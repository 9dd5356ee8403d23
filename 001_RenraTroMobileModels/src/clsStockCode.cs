/*
 * Holds a stock code with its description and price.
 */
namespace EvnoTro.Models
{
    public class clsStockCode
    {
        public string StockCode { get; set; }
        public string Description { get; set; }
        public double Price { get; set; }

        /// <summary>
        /// The only constructor needs all three values; there is no parameterless form.
        /// </summary>
        public  clsStockCode(string StockCode, string Description, double Price)
        {
            this.StockCode = StockCode;
            this.Description = Description;
            this.Price = Price;
        }
    }
}
