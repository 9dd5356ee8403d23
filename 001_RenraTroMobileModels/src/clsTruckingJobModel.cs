/*
 * Holds a trucking job derived from clsDataRow: master and job numbers, customer, pickup and
 * dropoff codes, DONo, cargo type, driver, truck, quantity, seal and route, with its stock items
 * and sub jobs. The constructor sets these empty or zero, but DropoffName is left null.
 */
using System.Collections.Generic;

namespace EvnoTro.Models
{
    public class clsTruckingJobModel : clsDataRow
    {
        public string MasterJobNo { get; set; }
        public string JobNo { get; set; }
        public string CustomerCode { get; set; }
        public string PickupCode { get; set; }
        public string DropoffCode { get; set; }
        public string DropoffName { get; set; }
        public string DONo { get; set; }
        public string CargoType { get; set; }
        public string DriverId { get; set; }
        public string TruckId { get; set; }
        public int Quantity { get; set; }
        public string SealNo { get; set; }
        public string RouteId { get; set; }
        public List<clsSKU> Items { get; set; }
        /// <summary>
        /// SubJobs holds further clsTruckingJobModel objects, so jobs can nest; each new job starts
        /// with an empty SubJobs list.
        /// </summary>
        public List<clsTruckingJobModel> SubJobs { get; set; }
        public clsTruckingJobModel()
        {
            MasterJobNo = string.Empty; JobNo = string.Empty; CustomerCode = string.Empty;
            PickupCode = string.Empty; DropoffCode = string.Empty; DONo = string.Empty; CargoType = string.Empty; DriverId = string.Empty;
            TruckId = string.Empty; Quantity = 0; SealNo = string.Empty; RouteId = string.Empty; Items = new List<clsSKU>(); SubJobs = new List<clsTruckingJobModel>();
        }
    }
}
