/*
 * Records one depot container movement: truck, operator, booking, container and type size, with
 * the date and time kept as two separate strings. The constructor sets every string empty and
 * EventRecordId zero; EventRecordId is an int here, whereas clsSKU and clsTruckingModel hold it as
 * a long.
 */
using System;

namespace EvnoTro.Models
{
    public class clsHaulageDepotMovement
    {
        public string Id { get; set; }
        public string TruckId { get; set; }
        public string TruckRegNo { get; set; }
        public string Operator { get; set; }
        public string BookingNo { get; set; }
        public string ContainerId { get; set; }
        public string ContainerNo { get; set; }
        public string TypeSize { get; set; }
        public string MovDate { get; set; }
        public string MovTime { get; set; }
        public int EventRecordId { get; set; }
        public string ProcessType { get; set; }
        public clsHaulageDepotMovement()
        {
            Id = string.Empty; TruckId = string.Empty; TruckRegNo = string.Empty; Operator = string.Empty; BookingNo = string.Empty;
            ContainerId = string.Empty; ContainerNo = string.Empty; MovDate = string.Empty; MovTime = string.Empty; TypeSize = string.Empty;
            EventRecordId = 0; ProcessType = string.Empty;
        }
    }
}
