/*
 * Extends clsKeyValue with a category, stock type, numeric result and remark for one checklist
 * entry.
 */
namespace EvnoTro.Models
{
    public class clsCheckListItem : clsKeyValue
    {
        public string Category { get; set; }
        public string StockType { get; set; }
        public int    Result { get; set; }
        public string Remark { get; set; }

        public clsCheckListItem() : base()
        {
            Category    = string.Empty;
            StockType   = string.Empty;
            Result      = 0;
            Remark      = string.Empty;
        }
        
        /// <summary>
        /// This constructor runs base() implicitly and sets only four values, so Result is 0 and
        /// Remark stays null rather than empty.
        /// </summary>
        public clsCheckListItem(string Key, string Value, string Category, string StockType)
        {
            this.Key = Key;
            this.Value = Value;
            this.Category = Category;
            this.StockType = StockType;
        }
    }
}
