/*
 * Holds one container status event for an order, with attribute limits on single fields and a
 * Validate method for rules that span several fields. Validate normalizes case first, so its later
 * comparisons see the normalized spellings, and it reports a broken rule by throwing an Exception
 * with a message.
 */
using MiteRen.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MiteRen.Models
{
    public class StatusModel
    {
        [Required]
        [StringLength(15, MinimumLength = 8, ErrorMessage = "{0} must be {2}-{1} chars")]
        public string OrderId { get; set; }

        [Required]
        [StringLength(20, MinimumLength = 10, ErrorMessage = "{0} must be {2}-{1} chars")]
        public string ContainerId { get; set; }

        [StringLength(12, ErrorMessage = "{0} must be {2}-{1} chars")]
        public string ContainerNo { get; set; }

        [StringLength(20, ErrorMessage = "{0} must not exceed {1} chars")]
        public string SealNo { get; set; }


        /// <summary>
        /// Event must match one of these names in full; Validate rewrites its case with
        /// ToUpperLower before comparing it to "Staging".
        /// </summary>
        [Required]
        [RegularExpression("Pickup|Delivery|Collection|Dropoff|Staging|MT-Reject", ErrorMessage = "{0} must be one of {1}")]
        public string Event { get; set; }

        /// <summary>
        /// When set, this turns on the truck and driver checks in Validate; the property name hides
        /// the System.DateTime type inside this class.
        /// </summary>
        public DateTime? DateTime { get; set; }

        public string Remark { get; set; } = string.Empty;
        
        public string TruckId { get; set; }

        [StringLength(20, ErrorMessage = "{0} must not exceed {1} chars")]
        public string TruckReg { get; set; }

        [StringLength(10, ErrorMessage = "{0} must be {2}-{1} chars")]
        public string DriverId { get; set; }

        [StringLength(50, ErrorMessage = "{0} must not exceed {1} chars")]
        public string DriverName { get; set; }

        public string DriverIC { get; set; }

        public string Action { get; set; } = string.Empty;


        public double? Lat { get; set; }

        public double? Lng { get; set; }

        public void Validate()
        {
            OrderId = CommonFunc.ToUpper(OrderId);
            ContainerId = CommonFunc.ToUpper(ContainerId);
            ContainerNo = CommonFunc.ToUpper(ContainerNo);
            SealNo = CommonFunc.ToUpper(SealNo);
            Event = CommonFunc.ToUpperLower(Event);
            TruckId = CommonFunc.ToUpper(TruckId);
            DriverId = CommonFunc.ToUpper(DriverId);
            DriverIC = CommonFunc.ToUpper(DriverIC);
            Action = CommonFunc.ToUpper(Action);
            TruckReg = CommonFunc.ToUpper(TruckReg);
            DriverName = CommonFunc.ToUpper(DriverName);

            // An Action of "UNPLAN" or a "Staging" event skips every rule below, so for example
            // Action "UNPLAN" with no truck data still passes.
            if (Action != "UNPLAN" && Event != "Staging")
            {

                // Only a timed event with a blank Action needs a container number here: an 11-char
                // number passes and a 7-char one throws.
                if (string.IsNullOrWhiteSpace(Action) && DateTime.HasValue)
                {
                    if (ContainerNo is null || ContainerNo.Length < 8 || ContainerNo.Length > 12)
                        throw new Exception("Container No. must be 8-12 chars");

                    // The time is compared with local now, written as System.DateTime because the
                    // property hides the type.
                    if (DateTime > System.DateTime.Now)
                        throw new Exception("Event Date & Time cannot be future value");
                }

                // Any timed event, with or without an Action, needs truck data and a driver ID or IC.
                if (DateTime.HasValue)
                {
                    if(TruckId is null || TruckId.Length < 2 || TruckId.Length > 10)
                        throw new Exception("TruckId must be 2-10 chars");

                    // DriverIC may be left empty, but when given it must be 8-20 chars, and either
                    // it or DriverId must be present.
                    if (!string.IsNullOrEmpty(DriverIC) && (DriverIC.Length < 8 || DriverIC.Length > 20))
                        throw new Exception("DriverIC must be 8-20 chars");

                    if (string.IsNullOrEmpty(DriverIC) && string.IsNullOrEmpty(DriverId))
                        throw new Exception("Driver Id or IC is required");
                }
            }

        }

    }


}
