/*
 * Holds a customer record: code, vehicle list, address, notes, employee and customer counts,
 * category, and create and modify times.
 */
using System;
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsCustomerModel
    {
        public string CustomerCode { get; set; }
        public List<clsVehicleModel> Vehicles { get; set; }
        public clsAddressModel Address { get; set; }
        public DateTime ModifyTime { get; set; }
        public DateTime CreateTime { get; set; }
        public string Notes { get; set; }
        public int TotalEmployee { get; set; }
        public int TotalCustomer { get; set; }
        public string Category { get; set; }

        /// <summary>
        /// Vehicles and Address are created here so callers can use them at once; ModifyTime and
        /// CreateTime keep DateTime.MinValue until set.
        /// </summary>
        public clsCustomerModel()
        {
            CustomerCode   = string.Empty;
            Vehicles       = new List<clsVehicleModel>();
            Address        = new clsAddressModel();
            Notes          = string.Empty;
            TotalEmployee  = 0;
            TotalCustomer  = 0;
            Category       = string.Empty;

        }
    }
}
