/*
 * Holds a service request header: document number and date, odometer, equipment and registration,
 * vehicle brand, model and variant, customer name, mobile and IC number, plus a nested
 * clsServiceRequestNew.
 */
using System;

namespace EvnoTro.Models
{
    public class clsServiceRequest
    {
        /// <summary>
        /// Every string starts empty and Odometer starts at 0. DocumentDate stays DateTime.MinValue
        /// and DataList stays null until set.
        /// </summary>
        public clsServiceRequest()
        {
            DocumentNo      = string.Empty;
            Odometer        = 0;
            EquipmentId     = string.Empty;
            RegNo           = string.Empty;
        
            Brand           = string.Empty;
            Model           = string.Empty;
            Variant         = string.Empty;
            CustomerName    = string.Empty;
            MobileNo        = string.Empty;
            ICNo = string.Empty;
        }

        public string DocumentNo { get; set; }
        public DateTime DocumentDate { get; set; }
        public int Odometer { get; set; }
        public string EquipmentId { get; set; }
        public string RegNo { get; set; }

        public string Brand { get; set; }
        public string Model { get; set; }
        public string Variant { get; set; }
        public string CustomerName { get; set; }
        public string MobileNo { get; set; }
        public string ICNo { get; set; }

        public clsServiceRequestNew DataList { get; set; }
        
    }
}
