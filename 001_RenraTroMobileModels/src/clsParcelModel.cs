/*
 * Holds one parcel row derived from clsDataRow: reference numbers, dimensions, volume, weight and
 * amount, all set to empty or zero by the constructor.
 */
namespace EvnoTro.Models
{
    public class clsParcelModel : clsDataRow
    {
        public clsParcelModel()
        {
            ConsignmentNo = string.Empty;
            ShipmentNo = string.Empty; TrackingNo = string.Empty;
            CartonNo = string.Empty; MarkingNo = string.Empty;
            Length = 0.0; Width = 0.0; Height = 0.0; Volume = 0.0; Weight = 0.0; Amount = 0.0;
        }
        public string ConsignmentNo { get; set; }
        public string ShipmentNo { get; set; }
        public string TrackingNo { get; set; }
        public string CartonNo { get; set; }
        public string MarkingNo { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Volume { get; set; }
        public double Weight { get; set; }
        public double Amount { get; set; }
        /// <summary>
        /// Pending through OutHub2 take the values 0 to 4, Cancel is 7 and Done is 9, so 5, 6 and 8
        /// name no status.
        /// </summary>
        public enum ParcelStatus { Pending, InHub1, OutHub1, InHub2, OutHub2, Cancel = 7, Done = 9 }
    }
}
