/*
 * Holds the state of a trucking step derived from clsDataRow: truck, phone, latitude and longitude
 * as text, sign and quantity requirements, event record id, title, cargo lines, location, closing
 * ETA, reference, reason, remarks and allowances. clsHaulageModel derives from it, so these
 * defaults also apply to every haulage model.
 */
using System;
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsTruckingModel : clsDataRow
    {
        public clsTruckingModel()
        {
            TruckId = string.Empty; TelNo = string.Empty; Latitude = string.Empty; Longitude = string.Empty;
            ReqSign = false; EventRecordId = 0; Title = string.Empty; Cargoes = new List<clsSKU>(); ReqQty = false; Quantity = 0; RefNo = string.Empty;
            ReasonCode = string.Empty; Remarks = string.Empty; AllowanceList = new List<clsKeyCaptionValue>(); ScanToPlan = false;
            ButtonCaption = MobileConstant.ButtonCaption.OutDelivery;
        }

        public string TruckId { get; set; }
        public string TelNo { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public bool ReqSign { get; set; }
        public long EventRecordId { get; set; }
        public string Title { get; set; }
        public List<clsSKU> Cargoes { get; set; }
        /// <summary>
        /// LocationCode and LocationName are not set by the constructor and start null, and
        /// ETAClosing starts at DateTime.MinValue.
        /// </summary>
        public string LocationCode { get; set; }
        public string LocationName { get; set; }
        public bool ReqQty { get; set; }
        public int Quantity { get; set; }
        public DateTime ETAClosing { get; set; }
        public bool ScanToPlan { get; set; }
        public string ButtonCaption { get; set; }
        public string RefNo { get; set; }
        public string ReasonCode { get; set; }
        public string Remarks { get; set; }
        public List<clsKeyCaptionValue> AllowanceList { get; set; }
    }
}
