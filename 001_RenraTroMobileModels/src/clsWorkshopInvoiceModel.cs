/*
 * Holds a workshop invoice: number and date, work order number, payment type, vehicle, company and
 * customer addresses, and the item lines.
 */
using System;
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsWorkshopInvoiceModel
    {
        public string InvoiceNo { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string WorkOrderNo { get; set; }
        public string PaymentType { get; set; }
        public clsVehicleModel Vehicle { get; set; }
        public clsAddressModel Company { get; set; }
        public clsAddressModel Customer { get; set; }
        /// <summary>
        /// Lines are clsWorkOrderItem, so each line's Amount, CostAmount and GrossProfit are
        /// computed from its own fields.
        /// </summary>
        public List<clsWorkOrderItem> Items { get; set; }

        /// <summary>
        /// Every reference member is created here, so none is null on a new invoice; InvoiceDate
        /// stays DateTime.MinValue.
        /// </summary>
        public clsWorkshopInvoiceModel()
        {
            InvoiceNo      = string.Empty;
            WorkOrderNo    = string.Empty;
            PaymentType    = string.Empty;
            Vehicle        = new clsVehicleModel();
            Company        = new clsAddressModel();
            Customer       = new clsAddressModel();
            Items          = new List<clsWorkOrderItem>();
        }
    }
}
