/*
 * Holds a gate pass row derived from clsDataRow, with a record id, two container status flags and
 * a remark.
 */
namespace EvnoTro.Models
{
    public class clsGatePass : clsDataRow
    {
        public clsGatePass()
        {
            StatusContainerNo1 = false; StatusContainerNo2 = false; Remark = string.Empty;
        }
        public long RecordId { get; set; }
        public bool StatusContainerNo1 { get; set; }
        public bool StatusContainerNo2 { get; set; }
        public string Remark { get; set; }
    }
}
