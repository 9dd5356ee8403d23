using System;
using System.Collections.Generic;

namespace EvnoTro.Models
{
    /// <summary>
    /// Menu entry with caption and value lists. Both constructors leave every string non-null and
    /// both lists empty.
    /// </summary>
    public class clsMenuItem
    {
        public string Id { get; set; }
        public string Caption { get; set; }
        public string Action { get; set; }
        public string BackColor { get; set; }
        public string Logo { get; set; }
        public List<clsCaptionValue> Summary { get; set; }
        public List<clsCaptionValue> Details { get; set; }
        /// <summary>
        /// All strings start empty and both lists start empty so bindings never see null.
        /// </summary>
        public clsMenuItem()
        {
            Id = string.Empty; Caption = string.Empty; Action = string.Empty;
            BackColor = string.Empty; Logo = string.Empty;
            Summary = new List<clsCaptionValue>(); Details = new List<clsCaptionValue>();
        }
        /// <summary>
        /// BackColor is always empty here. Only the explicitly passed values are taken.
        /// </summary>
        public clsMenuItem(string Id, string Caption, string Action = "", string Logo = "")
        {
            this.Id = Id; this.Caption = Caption; this.Action = Action;
            BackColor = string.Empty; this.Logo = Logo;
            Summary = new List<clsCaptionValue>(); Details = new List<clsCaptionValue>();
        }
    }

    /// <summary>
    /// Button captions are compared and shown as plain text, so changing one changes what the UI
    /// shows.
    /// </summary>
    public class MobileConstant
    {
        public struct ButtonCaption
        {
            /// <summary>
            /// Empty caption, the same as "".
            /// </summary>
            public const string Empty = "";
            public const string OutDelivery = "Out for Delivery";
            public const string ConfirmPickup = "Confirm Pickup";
            public const string ArriveDelivery = "Arrived at Consignee";
        }
    }

    public class clsFuelCost
    {
        public clsFuelCost()
        {
            // Every string field except LinkId's neighbours is set to empty here so callers can
            // read them without null checks. RefuelDateTime stays DateTime.MinValue and the
            // nullable numbers stay null.
            TruckId = string.Empty; DriverId = string.Empty; VendorCode = string.Empty;
            // TruckId is set twice here. The second assignment leaves the same empty value.
            TruckId = string.Empty; FuelCardNo = string.Empty; VoucherNo = string.Empty;
            OtherRef = string.Empty; LinkId = string.Empty;
        }

        public long RecordId { get; set; }
        public string TruckId { get; set; }
        public string DriverId { get; set; }
        public string VendorCode { get; set; }
        public DateTime RefuelDateTime { get; set; }
        public PaymentModeEnum PaymentMode { get; set; }
        public double? Quantity { get; set; }
        public double? CostRate { get; set; }
        public int? Odometer { get; set; }
        public string FuelCardNo { get; set; }
        public string VoucherNo { get; set; }
        public string OtherRef { get; set; }
        public string LinkId { get; set; }

        public enum PaymentModeEnum { Cash, Card }
    }

    /// <summary>
    /// Form setup data for a new fuel entry. The lists start empty, and FuelType is not
    /// initialised, so it stays null.
    /// </summary>
    public class clsFuelCostNew
    {
        public clsFuelCostNew()
        {
            VendorList = new List<clsKeyValue>(); PaymentModes = new List<clsKeyValue>(); Captions = new List<clsCaptionValue>();
            PreviousOdometer = 0; FuelCardNo = string.Empty;
            Attachment = false; Gps = false; ShowAck = false;
        }

        public DateTime RefuelDateTime { get; set; }
        public int PreviousOdometer { get; set; }
        public double CostRate { get; set; }
        public string FuelCardNo { get; set; }
        public string FuelType { get; set; }

        public bool Attachment { get; set; }
        public bool Gps { get; set; }
        public bool ShowAck { get; set; }

        public List<clsKeyValue> VendorList { get; set; }
        public List<clsKeyValue> PaymentModes { get; set; }
        public List<clsCaptionValue> Captions { get; set; }
    }

    /// <summary>
    /// Cash here is "$", but PaymentTypeConst.Cash is "C", and "C" here means Card. These are two
    /// separate code sets, so a code must be read against the set it came from.
    /// </summary>
    public class PaymentType
    {
        public const string Cash = "$";
        public const string Card = "C";
    }

    /// <summary>
    /// Trip with start and end readings. EndTime and EndOdometer stay null until the trip ends.
    /// </summary>
    public class clsTrip
    {
        public clsTrip()
        {
            // New trips start with TrxStatus 5 and not null, even though the property is nullable.
            TrxStatus = 5; LocationList = new List<clsKeyValue>(); Captions = new List<clsCaptionValue>();
            LoadType = string.Empty; ServiceCode = string.Empty; Utilization = 0;
        }

        public string Id { get; set; }
        public string TruckId { get; set; }
        public string DriverId { get; set; }
        public DateTime StartTime { get; set; }
        public int? StartOdometer { get; set; }
        public string StartLocationName { get; set; }
        public string StartGeoLoc { get; set; }
        public DateTime? EndTime { get; set; }
        public int? EndOdometer { get; set; }
        public string EndLocationName { get; set; }
        public string EndGeoLoc { get; set; }
        public int? TrxStatus { get; set; }
        public string LinkId { get; set; }
        public string LoadType { get; set; }
        public string ServiceCode { get; set; }
        /// <summary>
        /// Distance between the two odometer readings, or 0 until EndOdometer is set. When the end
        /// reading is lower than the start, the gap is counted through 999999, so start 999990 and
        /// end 15 give 999999 - 999990 + 15 = 24. A null StartOdometer counts as 0.
        /// </summary>
        public int TravelDistance { get { if (EndOdometer.HasValue) { if (EndOdometer >= StartOdometer.GetValueOrDefault()) { return EndOdometer.GetValueOrDefault() - StartOdometer.GetValueOrDefault(); } else { return 999999 - StartOdometer.GetValueOrDefault() + EndOdometer.GetValueOrDefault(); } } return 0; } }
        public int Utilization { get; set; }

        public List<clsKeyValue> LocationList { get; set; }
        public List<clsCaptionValue> Captions { get; set; }
    }

    public class clsVolume
    {
        public clsVolume()
        {
            this.Entity = string.Empty; this.Job = 0; this.Revenue = 0.0;
        }

        public string Entity { get; set; }
        public int Job { get; set; }
        public double Revenue { get; set; }
    }

    /// <summary>
    /// Parcel row. Volume is a separate stored value and is not computed from Length, Width and
    /// Height here.
    /// </summary>
    public class clsParcelModel : clsDataRow
    {
        public clsParcelModel()
        {
            ConsignmentNo = string.Empty;
            ShipmentNo = string.Empty; TrackingNo = string.Empty;
            CartonNo = string.Empty; MarkingNo = string.Empty;
            Length = 0.0; Width = 0.0; Height = 0.0; Volume = 0.0; Weight = 0.0; Amount = 0.0;
        }
        public string ConsignmentNo { get; set; }
        public string ShipmentNo { get; set; }
        public string TrackingNo { get; set; }
        public string CartonNo { get; set; }
        public string MarkingNo { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Volume { get; set; }
        public double Weight { get; set; }
        public double Amount { get; set; }
        /// <summary>
        /// Values are explicit past OutHub2, so Cancel is 7 and Done is 9. Values 5, 6 and 8 have
        /// no name, and any code that stores or compares the number depends on these gaps.
        /// </summary>
        public enum ParcelStatus { Pending, InHub1, OutHub1, InHub2, OutHub2, Cancel = 7, Done = 9 }
    }

    public class clsRoundTripNew
    {
        public List<string> OperatorList { get; set; }
        public List<string> TypeSizeList { get; set; }
        public List<string> WBPrefixList { get; set; }
        public List<clsDeliveryLocation> LocationList { get; set; }
        public clsRoundTripNew()
        {
            OperatorList = new List<string>(); TypeSizeList = new List<string>(); WBPrefixList = new List<string>();
            LocationList = new List<clsDeliveryLocation>();
        }
    }

    /// <summary>
    /// Round-trip container entry. Every string starts empty and IsEmpty starts false.
    /// </summary>
    public class clsRoundTrip
    {
        public bool IsEmpty { get; set; }
        public string DeliveryProcessId { get; set; }
        public string ContainerNo { get; set; }
        public string SealNo { get; set; }
        public string TypeSize { get; set; }
        public string OperatorCode { get; set; }
        public string LocationId { get; set; }
        public string WBTicketNo { get; set; }
        public clsRoundTrip()
        {
            DeliveryProcessId = string.Empty; ContainerNo = string.Empty; SealNo = string.Empty; TypeSize = string.Empty;
            OperatorCode = string.Empty; IsEmpty = false; LocationId = string.Empty;
            WBTicketNo = string.Empty;
        }
    }

    /// <summary>
    /// No constructor, so Code and Description stay null unless they are set.
    /// </summary>
    public class clsDeliveryLocation
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public bool IsWharf { get; set; }
        public bool IsDepot { get; set; }
    }

    /// <summary>
    /// Trucking event row. LocationCode and LocationName are not initialised and stay null.
    /// ETAClosing stays DateTime.MinValue.
    /// </summary>
    public class clsTruckingModel : clsDataRow
    {
        public clsTruckingModel()
        {
            TruckId = string.Empty; TelNo = string.Empty; Latitude = string.Empty; Longitude = string.Empty;
            ReqSign = false; EventRecordId = 0; Title = string.Empty; Cargoes = new List<clsSKU>(); ReqQty = false; Quantity = 0; RefNo = string.Empty;
            ReasonCode = string.Empty; Remarks = string.Empty; AllowanceList = new List<clsKeyCaptionValue>(); ScanToPlan = false;
            // New trucking rows show the "Out for Delivery" caption until a caller replaces it.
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

    /// <summary>
    /// All three lists start as null, because there is no constructor.
    /// </summary>
    public class clsOtherListByCustomerModel
    {
        public List<clsKeyValue> PickupList { get; set; }
        public List<clsKeyValue> DropoffList { get; set; }
        public List<clsKeyValue> CargoTypeList { get; set; }
    }

    /// <summary>
    /// Trucking job that can hold child jobs in SubJobs. The nesting has no depth limit.
    /// DropoffName is not initialised.
    /// </summary>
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
        public List<clsTruckingJobModel> SubJobs { get; set; }
        public clsTruckingJobModel()
        {
            MasterJobNo = string.Empty; JobNo = string.Empty; CustomerCode = string.Empty;
            PickupCode = string.Empty; DropoffCode = string.Empty; DONo = string.Empty; CargoType = string.Empty; DriverId = string.Empty;
            TruckId = string.Empty; Quantity = 0; SealNo = string.Empty; RouteId = string.Empty; Items = new List<clsSKU>(); SubJobs = new List<clsTruckingJobModel>();
        }
    }

    /// <summary>
    /// Cargo line. Every string starts empty and both quantities start at 0.
    /// </summary>
    public class clsSKU
    {
        public string CargoId { get; set; }
        public string ProductCode { get; set; }
        public string CargoDesc { get; set; }
        public int Qty { get; set; }
        public int PodQty { get; set; }
        public string ProcessId { get; set; }
        public string CustomerRef { get; set; }
        public long EventRecordId { get; set; }
        public string StockStatus { get; set; }
        public string NewStockStatus { get; set; }
        public string Uom { get; set; }
        public string ReasonCode { get; set; }
        public string Remarks { get; set; }
        public clsSKU()
        {
            CargoId = string.Empty; ProductCode = string.Empty; CargoDesc = string.Empty; Qty = 0;
            PodQty = 0; ProcessId = string.Empty; CustomerRef = string.Empty;
            StockStatus = string.Empty; EventRecordId = 0; ReasonCode = string.Empty; Remarks = string.Empty;
             NewStockStatus = string.Empty;
            Uom = string.Empty;
        }
    }

    /// <summary>
    /// EventRecordId is a string here, while other models use long or int.
    /// </summary>
    public class clsWorkflowEvent
    {
        public string EventCode { get; set; }
        public string EventRecordId { get; set; }
        public string Description { get; set; }
        public string LinkId { get; set; }
    }

    /// <summary>
    /// Haulage event that extends the trucking row. The base constructor runs first, so the
    /// trucking defaults also apply.
    /// </summary>
    public class clsHaulageModel : clsTruckingModel
    {
        public clsHaulageModel()
        {
            TrailerId = string.Empty; ContainerNo = string.Empty; MaxGrossWeight = 0; TareWeight = 0; CollectSeal = false;
            // SealMode and WeightMode below both start as "H".
            PromptRoundTrip = false; SealNo = string.Empty; SealMode = "H";
            ActionMessage = string.Empty; WBTicketNo = string.Empty;
            DeliveryPlace = string.Empty; DeliveryPlaceList = new List<clsKeyValue>();
            PromptCollectSeal = false; WeightMode = "H";
            Files = new List<clsFileObject>(); ClientPlace = string.Empty;
        }

        public string TrailerId { get; set; }
        public string ContainerNo { get; set; }
        public float MaxGrossWeight { get; set; }
        public float TareWeight { get; set; }
        public bool CollectSeal { get; set; }
        public bool PromptRoundTrip { get; set; }
        public string SealNo { get; set; }
        public string SealMode { get; set; }
        public HaulageActionEnum ActionId { get; set; }
        public string ActionMessage { get; set; }
        public string DeliveryPlace { get; set; }
        public List<clsKeyValue> DeliveryPlaceList { get; set; }
        public bool PromptCollectSeal { get; set; }
        public string WeightMode { get; set; }
        public string WBTicketNo { get; set; }
        public List<clsFileObject> Files { get; set; }
        public string ClientPlace { get; set; }
        /// <summary>
        /// Numbering starts at 1, so Point1_In is 1 and StartMovement is 9. A default HaulageActionEnum
        /// of 0 matches no named member, and ActionId is not set in the constructor.
        /// </summary>
        public enum HaulageActionEnum { Point1_In = 1, Point1_Chk, Point1_Out, Point2_In, Point2_Chk, Point2_Out, EmptyPickup, FutileTrip, StartMovement }
    }

    /// <summary>
    /// MovDate and MovTime are kept as strings and not as a DateTime, so their format is decided by
    /// whoever fills them.
    /// </summary>
    public class clsHaulageDepotMovement
    {
        public string Id { get; set; }
        public string TruckId { get; set; }
        public string TruckRegNo { get; set; }
        public string Operator { get; set; }
        public string BookingNo { get; set; }
        public string ContainerId { get; set; }
        public string ContainerNo { get; set; }
        public string TypeSize { get; set; }
        public string MovDate { get; set; }
        public string MovTime { get; set; }
        /// <summary>
        /// This is an int, while trucking models use long for EventRecordId.
        /// </summary>
        public int EventRecordId { get; set; }
        public string ProcessType { get; set; }
        public clsHaulageDepotMovement()
        {
            Id = string.Empty; TruckId = string.Empty; TruckRegNo = string.Empty; Operator = string.Empty; BookingNo = string.Empty;
            ContainerId = string.Empty; ContainerNo = string.Empty; MovDate = string.Empty; MovTime = string.Empty; TypeSize = string.Empty;
            EventRecordId = 0; ProcessType = string.Empty;
        }
    }

    public class clsMTRepoModel : clsDataRow
    {
        public List<string> TypeSizeList { get; set; }
        public clsMTRepoModel()
        {
            TypeSizeList = new List<string>();
        }
    }

    /// <summary>
    /// Gate pass with one status flag for each of two containers. Both flags start false.
    /// </summary>
    public class clsGatePass : clsDataRow
    {
        public clsGatePass()
        {
            StatusContainerNo1 = false; StatusContainerNo2 = false; Remark = string.Empty;
        }
        public long RecordId { get; set; }
        public bool StatusContainerNo1 { get; set; }
        public bool StatusContainerNo2 { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>
    /// The parameterless constructor leaves Id null and both totals at 0.
    /// </summary>
    public class clsYardBlock
    {
        public string Id { get; set; }
        public int TotalBay { get; set; }
        public int TotalLevel { get; set; }

        public clsYardBlock()
        { }

        public clsYardBlock(string Id, int TotalBay, int TotalLevel)
        {
            this.Id = Id; this.TotalBay = TotalBay; this.TotalLevel = TotalLevel;
        }
    }

    /// <summary>
    /// Layout values default to 0 or null. Only the base fields can be set through a constructor.
    /// </summary>
    public class clsYardMapBlock : clsYardBlock
    {
        public string ZoneCode { get; set; }
        public int FontSize { get; set; }
        public int TopPos { get; set; }
        public int LeftPos { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string ForeColor { get; set; }
        public string BackColor { get; set; }
        public bool VerticalText { get; set; }
        public bool Sideview { get; set; }
        public int Utilization { get; set; }

        public clsYardMapBlock()
        { }
    }

    /// <summary>
    /// Inspection record. The temperature scale defaults to "C". LinkId is not initialised, and
    /// DocumentTime stays DateTime.MinValue.
    /// </summary>
    public class clsInspection : clsDataRow
    {
        public clsInspection()
        {
            ContainerId = string.Empty;
            Temperature = 0;
            TempScale = "C";
            Remark = string.Empty;
            LeadHour = 0;
        }

        public DateTime DocumentTime { get; set; }
        public string ContainerId { get; set; }
        public double Temperature { get; set; }
        public string TempScale { get; set; }
        public string Remark { get; set; }
        public int LeadHour { get; set; }
        public string LinkId { get; set; }
    }
}

namespace EvnoTro.Models.Warehouse
{
    public class clsCargoItem
    {
        public clsCargoItem()
        {
            OrderNo = string.Empty; Description = string.Empty; Marking = string.Empty;
            Qty = 0; Uom = string.Empty;
            Length = 0; Width = 0; Height = 0; Weight = 0;
        }
        public string OrderNo { get; set; }
        public string Description { get; set; }
        public string Marking { get; set; }
        public int Qty { get; set; }
        public string Uom { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Weight { get; set; }
    }

    /// <summary>
    /// Warehouse document header. Items and ItemColumns start empty.
    /// </summary>
    public class clsWhsHeader : clsDataRow
    {
        public clsWhsHeader()
        {
            Items = new List<clsWhsItem>();
            ItemColumns = new List<clsKeyValue>();
            EventRecordId = 0;
            FilterType = string.Empty; IsCheckList = false;
        }

        public List<clsWhsItem> Items { get; set; }
        public List<clsKeyValue> ItemColumns { get; set; }
        public long EventRecordId { get; set; }
        public string FilterType { get; set; }
        public bool IsCheckList { get; set; }
    }

    public class clsWhsItem
    {
        public clsWhsItem()
        {
            ProductCode = string.Empty;
            OrderQty = 0; LoadQty = 0;
            Description = string.Empty; ProductLinkId = string.Empty;
            LocationId = string.Empty;
            PalletId = string.Empty; RefNo = string.Empty;
            BackColor = string.Empty; Summary = new List<clsCaptionValue>();
        }

        public string ProductCode { get; set; }
        public int OrderQty { get; set; }
        public int LoadQty { get; set; }
        public string Description { get; set; }
        public string ProductLinkId { get; set; }
        public string LocationId { get; set; }
        public string PalletId { get; set; }
        public string RefNo { get; set; }
        public List<clsCaptionValue> Summary { get; set; }
        public string BackColor { get; set; }
    }

    /// <summary>
    /// Pallet record. ExpiryDate and MfgDate are strings, and String01 to String06 are generic
    /// slots whose meaning is set elsewhere.
    /// </summary>
    public class clsPallet
    {
        public clsPallet()
        {
            LinkId = string.Empty; Id = string.Empty; Qty = 0; Uom = string.Empty;
            Length = 0; Width = 0; Height = 0; Weight = 0; Volume = 0;
            PalletId = string.Empty; PalletSize = string.Empty; PalletTI = 0; PalletHI = 0;
            ProductCode = string.Empty; StockStatus = string.Empty;
            String01 = string.Empty; String02 = string.Empty; String03 = string.Empty;
            String04 = string.Empty; String05 = string.Empty; String06 = string.Empty;
            ExpiryDate = string.Empty; MfgDate = string.Empty; CargoId = string.Empty;
        }
        public string LinkId { get; set; }
        public string Id { get; set; }
        public int Qty { get; set; }
        public string Uom { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Weight { get; set; }
        public double Volume { get; set; }
        public string PalletId { get; set; }
        public string PalletSize { get; set; }
        /// <summary>
        /// PalletTI and PalletHI both start at 0. This class never multiplies them into Qty.
        /// </summary>
        public int PalletTI { get; set; }
        public int PalletHI { get; set; }
        public string ProductCode { get; set; }
        public string StockStatus { get; set; }
        public string String01 { get; set; }
        public string String02 { get; set; }
        public string String03 { get; set; }
        public string String04 { get; set; }
        public string String05 { get; set; }
        public string String06 { get; set; }
        public string ExpiryDate { get; set; }
        public string MfgDate { get; set; }
        public string CargoId { get; set; }
    }

    /// <summary>
    /// Defaults and picklists for creating a pallet. All lists start empty.
    /// </summary>
    public class clsPalletNew
    {
        public clsPalletNew()
        {
            DefaultStockStatus = string.Empty; DefaultProductUom = string.Empty;
            DefaultQty = 0;
            PalletSize = new List<clsKeyValue>(); ProductUom = new List<clsKeyValue>(); StockStatus = new List<clsKeyValue>();
            Attribute = new List<clsAttribute>();
            ControlVolume = string.Empty; ControlWeight = string.Empty;
            IsSerial = false;
        }

        public string DefaultStockStatus { get; set; }
        public string DefaultProductUom { get; set; }
        public int DefaultQty { get; set; }

        public List<clsKeyValue> PalletSize { get; set; }
        public List<clsKeyValue> ProductUom { get; set; }
        public List<clsKeyValue> StockStatus { get; set; }
        public List<clsAttribute> Attribute { get; set; }
        public string ControlVolume { get; set; }
        public string ControlWeight { get; set; }
        public bool IsSerial { get; set; }
    }

    /// <summary>
    /// Move or status change for a pallet, holding old and new location and stock status side by
    /// side. CheckDigit starts at 0.
    /// </summary>
    public class clsPalletTrx : clsDataRow
    {
        public clsPalletTrx()
        {
            LinkId = string.Empty;
            OldLocation = string.Empty; NewLocation = string.Empty; OldStockStatus = string.Empty;
            NewStockStatus = string.Empty; CheckDigit = 0; Quantity = 0; Uom = string.Empty;
            CargoId = string.Empty; ReasonCode = string.Empty; String02 = string.Empty;
            IsSerial = false; SerialCount = 0;
        }
        public string LinkId { get; set; }
        public string OldLocation { get; set; }
        public string NewLocation { get; set; }
        public string OldStockStatus { get; set; }
        public string NewStockStatus { get; set; }
        public int CheckDigit { get; set; }
        public int Quantity { get; set; }
        public string Uom { get; set; }
        public string CargoId { get; set; }
        public string ReasonCode { get; set; }
        public string String02 { get; set; }
        public bool IsSerial { get; set; }
        public int SerialCount { get; set; }
    }

    /// <summary>
    /// The parameterless constructor leaves Key, Caption and Value null.
    /// </summary>
    public class clsAttribute
    {
        public string Key { get; set; }
        public string Caption { get; set; }
        public string Value { get; set; }
        public clsAttribute()
        {

        }

        public clsAttribute(string Key, string Caption, string Value)
        {
            this.Key = Key; this.Caption = Caption; this.Value = Value;
        }
    }

    /// <summary>
    /// Value-added service line. It starts unselected with Qty 0.
    /// </summary>
    public class clsVasModel
    {
        public clsVasModel()
        {
            ChargeCode = string.Empty; Description = string.Empty; Uom = string.Empty;
            Qty = 0; IsSelected = false;
        }
        public string ChargeCode { get; set; }
        public string Description { get; set; }
        public string Uom { get; set; }
        public int Qty { get; set; }
        public bool IsSelected { get; set; }
    }
}

namespace EvnoTro.Models
{
    /// <summary>
    /// Cash is "C" here, while PaymentType uses "C" for Card and TicketTypeConst uses "C" for
    /// SeniorCitizen.
    /// </summary>
    public struct PaymentTypeConst
    {
        public const string Cash = "C";
        public const string TouchAndGo = "T";
        public const string PrepaidCard = "P";
    }

    /// <summary>
    /// Codes overlap with PaymentTypeConst: "P" is Public here and PrepaidCard there.
    /// </summary>
    public struct TicketTypeConst
    {
        public const string Public = "P";
        public const string Student = "S";
        public const string SeniorCitizen = "C";
    }
}
