/*
 * Describes a workflow event with text fields only; EventRecordId here is a string.
 */
namespace EvnoTro.Models
{
    public class clsWorkflowEvent
    {
        public string EventCode { get; set; }
        public string EventRecordId { get; set; }
        public string Description { get; set; }
        public string LinkId { get; set; }
    }
}
