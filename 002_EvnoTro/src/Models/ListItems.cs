/*
 * A list row as the list screens show it; pages also build one by hand to pass a menu id, a name
 * and an action.
 */
using System;

namespace EvnoTro.Models
{
    /// <summary>
    /// A cached row of a list (menu entry, job, document...) as the list screens show it.
    /// </summary>
    public class ListItems : Generic
    {
        /// <summary>
        /// ChinaReceiving sends Id as the menuId query parameter and shows Name in its title view.
        /// </summary>
        public string Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// JobList sets Action to the same value it passes to getTruckingListURL.
        /// </summary>
        public string Action { get; set; }
        public string Category { get; set; }
        public string Background { get; set; }
        public string Caption { get; set; }
        public string Summary { get; set; }
        public string TruckId { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string TelNo { get; set; }
        public string TrailerId { get; set; }
        public string ContainerNo { get; set; }
        public string SealNo { get; set; }
        public string ActionId { get; set; }
        public string ActionMessage { get; set; }
        public string Title { get; set; }
        public string SealMode { get; set; }
        public string WeightMode { get; set; }
        public string ClientPlace { get; set; }
        public string Files { get; set; }
        public long EventRecordId { get; set; }
        public float MaxGrossWeight { get; set; }
        public float TareWeight { get; set; }
        public bool ReqSign { get; set; }
        public bool CollectSeal { get; set; }
        public bool PromptRoundTrip { get; set; }
        public bool PromptCollectSeal { get; set; }
        public bool IsVisible { get; set; }
        /// <summary>
        /// Nullable, so a row with no closing date holds null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? ClosingDate { get; set; }
    }
}
