/*
 * Holds the request models for haulage orders, process updates and RFC entries. DataAnnotations
 * attributes give the per-field required, length and range rules. Each model's Validate method
 * normalises text through CommonFunc. OrderModel.Validate also enforces rules that depend on
 * several fields and throws a plain Exception with a message on the first failure. During that
 * check it validates the delivery address and then every container, passing the order itself to
 * each container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Newtonsoft.Json;

namespace MiteRen.Models
{
    /// <summary>
    /// Adds Lister and Vessel to the order fields, both initialised so a fresh instance has
    /// non-null values.
    /// </summary>
    public class OrderResultModel : OrderModel
    {
        public string Lister { get; set; } = string.Empty;
        public VesselModel Vessel { get; set; } = new VesselModel();
    }

    public class OrderModel
    {
        [StringLength(15, ErrorMessage = "{0} must not exceed {1} chars")]
        public string OrderId { get; set; }

        [Required]
        [StringLength(25, MinimumLength = 8, ErrorMessage = "{0} must be {2}-{1} chars")]
        public string SenderRef { get; set; }

        [Required]
        [RegularExpression("ER|EL|IR|IL|MT", ErrorMessage = "Service Type must be either ER=Export Round Trip, EL=Export Laden, IR=Import Round Trip, IL=Import Laden or MT=MT Repo")]
        public string ServiceType { get; set; }
        [StringLength(10, ErrorMessage = "{0} must not exceed {1} chars")]
        public string Haulier { get; set; }
        [StringLength(10, ErrorMessage = "{0} must not exceed {1} chars")]
        public string VoyageNo { get; set; } = string.Empty;
        [StringLength(50, ErrorMessage = "{0} must not exceed {1} chars")]
        public string VesselName { get; set; } = string.Empty;
        [Required]
        [StringLength(25, MinimumLength = 5, ErrorMessage = "{0} must be {2}-{1} chars")]
        public string BookingObl { get; set; }

        [Required]
        [StringLength(3, MinimumLength = 3, ErrorMessage = "{0} must be {1} chars")]
        public string Operator { get; set; }
        [StringLength(10, ErrorMessage = "{0} must not exceed {1} chars")]
        public string SCN { get; set; }
        [StringLength(10, ErrorMessage = "{0} must not exceed {1} chars")]
        public string Pickup { get; set; }
        [StringLength(10, ErrorMessage = "{0} must not exceed {1} chars")]
        public string Dropoff { get; set; }
        /// <summary>
        /// The attribute only caps the length at 5, and Validate adds the exact five-character
        /// check when a value is present.
        /// </summary>
        [StringLength(5, ErrorMessage = "{0} must be {1} chars")]
        public string LoadPort { get; set; }
        [StringLength(5, ErrorMessage = "{0} must be {1} chars")]
        public string DischargePort { get; set; }

        [StringLength(50, ErrorMessage = "{0} must not exceed {1} chars")]
        public string FinalDest { get; set; }
        public DateTime? RequiredDate { get; set; }
        /// <summary>
        /// The attribute allows 0 to 96, but Validate rejects 0 when Haulier is empty.
        /// </summary>
        [Range(0, 96)]
        public int ValidHour { get; set; } = 0;
        [Required]
        [StringLength(10, MinimumLength = 3, ErrorMessage = "{0} must be {2}-{1} chars")]
        public string DeliveryWindow { get; set; }
        [StringLength(1000, ErrorMessage = "{0} must not exceed {1} chars")]
        public string Remarks { get; set; }
        [StringLength(100, ErrorMessage = "{0} must not exceed {1} chars")]
        public string ShipperName { get; set; }
        [StringLength(100, ErrorMessage = "{0} must not exceed {1} chars")]
        public string ConsigneeName { get; set; }
        [Required]
        public AddressModel DeliveryAddress { get; set; } = new AddressModel();
        [Required]
        public List<ContainerModel> Containers { get; set; } = new List<ContainerModel>();
        /// <summary>
        /// Fields are normalised first because the comparisons below, such as LoadPort against
        /// "MYPKG" and Pickup against Dropoff, work on the normalised values.
        /// </summary>
        public void Validate()
        {
            OrderId = CommonFunc.ToUpper(OrderId);
            SenderRef = CommonFunc.ToUpper(SenderRef);
            Haulier = CommonFunc.ToUpper(Haulier);
            BookingObl = CommonFunc.ToUpper(BookingObl);
            SCN = CommonFunc.ToUpper(SCN);
            Pickup = CommonFunc.ToUpper(Pickup);
            Dropoff = CommonFunc.ToUpper(Dropoff);
            LoadPort = CommonFunc.ToUpper(LoadPort);
            DischargePort = CommonFunc.ToUpper(DischargePort);
            FinalDest = CommonFunc.ToUpper(FinalDest);
            Operator = CommonFunc.ToUpper(Operator);
            DeliveryWindow = CommonFunc.ToUpper(DeliveryWindow);
            Remarks = CommonFunc.ToNormal(Remarks);
            VoyageNo = CommonFunc.ToUpper(VoyageNo);
            VesselName = CommonFunc.ToUpper(VesselName);
            // Assumes ServiceType is non-null, which its [Required] attribute covers.
            if (ServiceType.Length == 0)
                throw new Exception("Invalid Service Type");
            // ER and EL count as export, IR and IL as import, and MT as neither.
            bool isExport = ServiceType.Substring(0, 1) == "E";
            bool isImport = ServiceType.Substring(0, 1) == "I";
            // The lower bound passed is 0 instead of 3 only for EL for Pickup and only for IL for
            // Dropoff; the upper bound is 10 for both.
            CommonFunc.ValidateString("Pickup", Pickup, ServiceType == "EL" ? 0 : 3, 10);
            CommonFunc.ValidateString("Dropoff", Dropoff, ServiceType == "IL" ? 0 : 3, 10);
            // For example, an ER order with LoadPort "SGSIN" fails here.
            if (isExport && LoadPort != "MYPKG")
                throw new Exception("Load Port must be MYPKG for Export");
            // An empty DischargePort passes this check, while any non-empty value must have
            // exactly 5 characters.
            if (DischargePort.Length > 0 && DischargePort.Length != 5)
                throw new Exception("Discharge Port must be 5 chars ISO Code");
            if (isImport && DischargePort != "MYPKG")
                throw new Exception("Discharge Port must be MYPKG for Import");
            if (LoadPort.Length > 0 && LoadPort.Length != 5)
                throw new Exception("Load Port must be 5 chars ISO Code");
            // SCN gets a lower bound of 3 for export and import orders and 0 for MT.
            CommonFunc.ValidateString("SCN", SCN, (isImport || isExport) ? 3 : 0, 10);
            // Two empty locations do not trip this check because of the Length guard.
            if (Pickup.Length > 0 && Pickup == Dropoff)
                throw new Exception("Pickup and Dropoff must be different location");
            // An empty Haulier marks a public order, which needs ValidHour between 1 and 96, the
            // upper limit coming from the Range attribute.
            if (Haulier.Length == 0 && ValidHour <= 0)
                throw new Exception("Valid Hour is required for public order");
            // A null address is tolerated only for MT, and the null-conditional call then skips
            // address validation.
            if (DeliveryAddress == null && ServiceType != "MT")
                throw new Exception("Invalid Delivery Address");
            DeliveryAddress?.Validate();
            if (Containers == null || Containers.Count < 1)
                throw new Exception("Invalid Container Details");
            foreach (var item in Containers)
            {
                // A container with a number is a single unit, so its quantity is forced to 1. A
                // zero or negative quantity also becomes 1, so Quantity 3 with an empty number
                // stays 3.
                if (item.Quantity <= 0 || item.ContainerNo.Length > 0)
                    item.Quantity = 1;
                item.Validate(this);
            }
            // Compares distinct references with the container count. For example, refs A, A, B
            // give 2 distinct against 3 containers and throw. Null refs count as equal to each
            // other.
            var count = Containers.Select(item => item.SenderContRef).Distinct().Count();
            if (count != Containers.Count)
                throw new Exception("Sender Cont Ref must be unique for each container");
        }
    }

    public class UpdateProcessModel
    {
        [Required]
        public string ProcessId { get; set; }
        [StringLength(10, ErrorMessage = "{0} must be {2}-{1} chars")]
        public string DriverId { get; set; }
        public double? Lat { get; set; }
        public double? Lng { get; set; }

        public bool ViaQRScan { get; set; } = false;
        /// <summary>
        /// Only normalises the two strings and throws nothing, so the Required and length rules
        /// come from the attributes alone.
        /// </summary>
        public void Validate()
        {
            ProcessId = CommonFunc.ToNormal(ProcessId);
            DriverId = CommonFunc.ToUpper(DriverId);
        }
    }

    public class RfcModel
    {
        [Required]
        [StringLength(15, MinimumLength = 8, ErrorMessage = "{0} must be {2}-{1} chars")]
        public string OrderId { get; set; }
        [Required]
        [StringLength(20, MinimumLength = 10, ErrorMessage = "{0} must be {2}-{1} chars")]
        public string ContainerId { get; set; }
        [Required]
        [StringLength(12, MinimumLength = 10, ErrorMessage = "{0} must be {2}-{1} chars")]
        public string ContainerNo { get; set; }
        [Required]
        [CustomValidation(typeof(CustomValidation), "CheckRequiredDate")]
        public DateTime RfcDate { get; set; }
        [StringLength(100, ErrorMessage = "{0} must not exceed {1} chars")]
        public string RfcRemark { get; set; } = string.Empty;
        /// <summary>
        /// Only normalises case and text; all length and date rules for this model come from its
        /// attributes.
        /// </summary>
        public void Validate()
        {
            OrderId = CommonFunc.ToUpper(OrderId);
            ContainerId = CommonFunc.ToUpper(ContainerId);
            ContainerNo = CommonFunc.ToUpper(ContainerNo);
            RfcRemark = CommonFunc.ToNormal(RfcRemark);
        }
    }
}
