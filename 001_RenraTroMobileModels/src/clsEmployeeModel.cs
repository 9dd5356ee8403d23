/*
 * Holds an employee's id, name, IC number, position, join date, address and create and modify
 * times.
 */
using System;

namespace EvnoTro.Models
{
    public class clsEmployeeModel
    {
        public string EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public string ICNo { get; set; }
        public string Position { get; set; }
        public string JoinDate { get; set; }
        public clsAddressModel Address { get; set; }
        public DateTime ModifyTime { get; set; }
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Only the four strings are set here; JoinDate and Address stay null, and both times stay
        /// DateTime.MinValue.
        /// </summary>
        public clsEmployeeModel()
        {
            EmployeeId      = string.Empty;
            EmployeeName    = string.Empty;
            ICNo            = string.Empty;
            Position        = string.Empty;

        }
    }
}
