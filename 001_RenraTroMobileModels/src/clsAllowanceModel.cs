/*
 * Holds one allowance entry: a charge code, description, remark, status, record id, amount and two
 * flags.
 */
namespace EvnoTro.Models
{
    public class clsAllowanceModel
    {
        public clsAllowanceModel()
        {
            ChargeCode = string.Empty;
            Description = string.Empty;
            Remark = string.Empty;
            Status = string.Empty;
            IsSelected = false;
            // IsEnable starts true while IsSelected starts false, so a new entry is enabled but
            // not yet selected.
            IsEnable = true;
            RecordId = 0;
            Amount = 0;
        }

        public string ChargeCode { get; set; }
        public string Description { get; set; }
        public string Remark { get; set; }
        public string Status { get; set; }
        public bool IsSelected { get; set; }
        public bool IsEnable { get; set; }
        public long RecordId { get; set; }
        public double Amount { get; set; }
        
    }
}
