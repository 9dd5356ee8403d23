/*
 * Extends clsDataRow with a work order's truck, driver, vendor reference, type, time, odometer,
 * location and line items. It also carries workshop data such as vehicle brand and model,
 * customer, invoice, mechanic and a stored amount. The base constructor runs first, so Id, Caption
 * and the Summary and Details lists are ready before the fields below are set.
 */
using System;
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsWorkOrder : clsDataRow
    {
        public clsWorkOrder() : base()
        {
            TruckId         = string.Empty;
            DriverId        = string.Empty;
            VendorRef       = string.Empty;
            WOType          = string.Empty;
            Description     = string.Empty;
            EventRecordId   = 0;
            MobileNo        = string.Empty;
            LocationId      = string.Empty;
            Items           = new List<clsWorkOrderItem>();
            Locations       = new List<clsKeyValue>();
            // This is the constructor's only non-empty string default; every other string starts
            // empty.
            OdometerMode    = "O";
            Variant         = string.Empty;
            Brand           = string.Empty;
            Model           = string.Empty;
            MfgDate         = string.Empty;
            CustomerName    = string.Empty;
            CustomerCode    = string.Empty;
            IsWorkshop      = false;
            Amount          = 0.0;
            InvoiceNo       = string.Empty;

            CheckList       = string.Empty;
            MechanicId      = string.Empty;

        }

        public string  TruckId        { get; set; }
        public string  DriverId       { get; set; }
        public string  VendorRef      { get; set; }
        public string  WOType         { get; set; }
        /// <summary>
        /// DateTime, Odometer and Timestamp are not set by the constructor: the time stays
        /// DateTime.MinValue, the odometer 0 and Timestamp null.
        /// </summary>
        public DateTime DateTime      { get; set; }
        public int     Odometer       { get; set; }
        public string  Description    { get; set; }
        public int     EventRecordId  { get; set; }
        public string  MobileNo       { get; set; }
        public string  LocationId     { get; set; }
        public string  Timestamp      { get; set; }
        public List<clsWorkOrderItem>  Items { get; set; }
        public List<clsKeyValue>  Locations { get; set; }
        public string OdometerMode    { get; set; }

        //Workshop
        public string Variant { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public string MfgDate { get; set; }
        public string CustomerName { get; set; }
        public string CustomerCode { get; set; }
        public bool IsWorkshop { get; set; }
        /// <summary>
        /// A stored value that starts at 0.0. Unlike clsWorkOrderItem.Amount it is not computed,
        /// and nothing here sums Items into it.
        /// </summary>
        public double Amount { get; set; }
        public string InvoiceNo { get; set; }

        /// <summary>
        /// A single string here, not a list of clsCheckListItem.
        /// </summary>
        public string CheckList        { get; set; }

        public string MechanicId       { get; set; }

    }
}
