/*
 * Extends the trucking model with haulage details: trailer, container, weights, seal handling,
 * delivery place and its choice list, WB ticket number, attached files and client place. Because
 * it derives from clsTruckingModel, that base constructor runs first and sets the shared fields
 * such as ButtonCaption, and then this constructor fills in the haulage fields.
 */
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsHaulageModel : clsTruckingModel
    {
        public clsHaulageModel()
        {
            TrailerId = string.Empty; ContainerNo = string.Empty; MaxGrossWeight = 0; TareWeight = 0; CollectSeal = false;
            PromptRoundTrip = false; SealNo = string.Empty; SealMode = "H";
            ActionMessage = string.Empty; WBTicketNo = string.Empty;
            DeliveryPlace = string.Empty; DeliveryPlaceList = new List<clsKeyValue>();
            PromptCollectSeal = false; WeightMode = "H";
            Files = new List<clsFileObject>(); ClientPlace = string.Empty;
        }

        public string TrailerId { get; set; }
        public string ContainerNo { get; set; }
        /// <summary>
        /// Both weights are single-precision float, unlike the double weights in the warehouse and
        /// parcel models, so moving a double weight into this model needs an explicit cast.
        /// </summary>
        public float MaxGrossWeight { get; set; }
        public float TareWeight { get; set; }
        public bool CollectSeal { get; set; }
        public bool PromptRoundTrip { get; set; }
        public string SealNo { get; set; }
        public string SealMode { get; set; }
        public HaulageActionEnum ActionId { get; set; }
        public string ActionMessage { get; set; }
        public string DeliveryPlace { get; set; }
        public List<clsKeyValue> DeliveryPlaceList { get; set; }
        public bool PromptCollectSeal { get; set; }
        public string WeightMode { get; set; }
        public string WBTicketNo { get; set; }
        public List<clsFileObject> Files { get; set; }
        public string ClientPlace { get; set; }
        /// <summary>
        /// Numbering starts at 1, so Point1_In is 1 and StartMovement is 9. A default HaulageActionEnum
        /// of 0 matches no named member, and ActionId is not set in the constructor.
        /// </summary>
        public enum HaulageActionEnum { Point1_In = 1, Point1_Chk, Point1_Out, Point2_In, Point2_Chk, Point2_Out, EmptyPickup, FutileTrip, StartMovement }
    }
}
