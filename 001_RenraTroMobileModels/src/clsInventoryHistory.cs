/*
 * Records one inventory movement: user, job type, document, time, quantity, running balance,
 * vendor, item and cost.
 */
using System;

namespace EvnoTro.Models
{
    public class clsInventoryHistory
    {
        public clsInventoryHistory()
        {
            UserId          = string.Empty;
            JobType         = string.Empty;
            DocumentNo      = string.Empty;
            Qty             = string.Empty;
            Balance         = 0;
            Vendor          = string.Empty;
            Item            = string.Empty;
            Cost            = 0;
        }

        public string UserId { get; set; }
        public string JobType { get; set; }
        public string DocumentNo { get; set; }
        /// <summary>
        /// The only member the constructor leaves at its default, DateTime.MinValue.
        /// </summary>
        public DateTime DateTime { get; set; }
        /// <summary>
        /// Qty is text while Balance is an int, so a quantity must be parsed before any arithmetic
        /// with Balance.
        /// </summary>
        public string Qty { get; set; }
        public int    Balance { get; set; }
        public string Vendor { get; set; }
        public string Item { get; set; }
        public double Cost { get; set; }
    }
}
