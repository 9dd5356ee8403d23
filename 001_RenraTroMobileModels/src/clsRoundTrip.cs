/*
 * Holds the details of one round trip: an IsEmpty flag, delivery process, container, seal, type
 * size, operator, location and WB ticket number. The constructor sets every string empty and
 * IsEmpty false.
 */
namespace EvnoTro.Models
{
    public class clsRoundTrip
    {
        public bool IsEmpty { get; set; }
        public string DeliveryProcessId { get; set; }
        public string ContainerNo { get; set; }
        public string SealNo { get; set; }
        public string TypeSize { get; set; }
        public string OperatorCode { get; set; }
        public string LocationId { get; set; }
        public string WBTicketNo { get; set; }
        public clsRoundTrip()
        {
            DeliveryProcessId = string.Empty; ContainerNo = string.Empty; SealNo = string.Empty; TypeSize = string.Empty;
            OperatorCode = string.Empty; IsEmpty = false; LocationId = string.Empty;
            WBTicketNo = string.Empty;
        }
    }
}
