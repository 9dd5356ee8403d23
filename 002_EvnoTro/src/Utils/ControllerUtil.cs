/*
 * Builds the relative paths that the pages pass, together with Settings.SessionBaseURI, to the
 * shared web service call. Every path method goes through Url, which appends the method's named
 * arguments as an escaped query string, so callers never format parameters themselves. The methods
 * differ only in the fixed Controller/Action text and the arguments they forward. The two
 * constants pick reading or sending for that call, and getPositionAsync supplies the phone's
 * coordinates as text.
 */
using System;
using System.Globalization;
using System.Linq;
using Xamarin.Essentials;

namespace EvnoTro.Utils
{
    /// <summary>
    /// The web API's paths, relative to Settings.SessionBaseURI: "Controller/Action", arguments
    /// as query parameters.
    /// </summary>
    public static class ControllerUtil
    {
        /// <summary>
        /// Pages pass this with a null body to fetch data, for example the pending cargo list or
        /// the truck positions.
        /// </summary>
        public const int SERVICE_GET = 0;
        /// <summary>
        /// Pages pass this with the object to post, such as a parcel, the selected cargo item or a
        /// new master job.
        /// </summary>
        public const int SERVICE_SET = 1;

        /// <summary>
        /// Without arguments the path is returned unchanged. Otherwise each pair becomes name=value
        /// joined by &amp;, the value formatted with the invariant culture and percent-escaped.
        /// Url("Cycle/CountEntry", ("id", "A 1"), ("countVer", 2)) gives
        /// Cycle/CountEntry?id=A%201&amp;countVer=2, and a null value gives id= with nothing after
        /// it. Names are not escaped, and the pairs keep their order.
        /// </summary>
        static string Url(string path, params (string name, object value)[] args) => args.Length == 0 ? path :
            path + "?" + string.Join("&", args.Select(a => a.name + "=" + Uri.EscapeDataString(Convert.ToString(a.value, CultureInfo.InvariantCulture) ?? "")));

        /// <summary>
        /// "lat,lng" of the phone's position ("0,0" while there is no fix).
        /// </summary>
        public static string getPositionAsync(bool fresh)
        {
            // With fresh set it asks the platform for a new fix, otherwise it takes the cached
            // last position; either way the caller is held until the task completes, so a plain
            // string is returned.
            Location location = (fresh ? Geolocation.GetLocationAsync() : Geolocation.GetLastKnownLocationAsync()).GetAwaiter().GetResult();
            // With no fix the text is 0,0; coordinates use '.' decimals, for example
            // 3.139,101.6869, so the comma only separates latitude from longitude.
            return location == null ? "0,0" : location.Latitude.ToString(CultureInfo.InvariantCulture) + "," + location.Longitude.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Paths with no arguments come back unchanged, for example Download/Menu, since Url adds
        /// no ? for an empty argument list.
        /// </summary>
        public static string getDownloadMenuURL() => Url("Download/Menu");
        public static string getDownloadRefuelHistoryURL() => Url("Download/RefuelHistory");
        public static string getHaulageJobListURL() => Url("Haulage/JobList");
        public static string getPendingCollectionURL() => Url("Pending/Collection");
        public static string getTallyInListURL() => Url("Tally/InList");
        public static string getPackingListURL() => Url("Packing/List");
        public static string getTallyOutListURL() => Url("Tally/OutList");
        public static string getPendingStorage() => Url("Pending/Storage");
        public static string getCollectionInquiry() => Url("Collection/Inquiry");
        public static string getPendingOutbound() => Url("Pending/Outbound");
        public static string getPendingInbound() => Url("Pending/Inbound");
        public static string getCartonBoxListURL() => Url("Carton/BoxList");
        public static string getCycleCountListURL() => Url("Cycle/CountList");
        public static string getFleetCheckListURL() => Url("Fleet/CheckList");
        public static string getWorkOrderListURL() => Url("Work/OrderList");
        public static string getServiceRequestList() => Url("Service/RequestList");
        public static string getPOList() => Url("PO/List");
        public static string getInspectionList() => Url("Inspection/List");
        public static string getWavePlanList() => Url("Wave/PlanList");
        public static string getIncomingVehicleURL() => Url("Incoming/Vehicle");
        public static string getOutgoingVehicleURL() => Url("Outgoing/Vehicle");
        public static string getBlockList() => Url("Block/List");
        public static string getNewCartonBoxURL() => Url("New/CartonBox");
        public static string getNewFuelCostURL() => Url("New/FuelCost");
        public static string getWBPrefixURL() => Url("WB/Prefix");
        /// <summary>
        /// Paths named post are built the same way as reads; postChinaReceivingURL and
        /// postNewMasterJobURL, for example, are sent with SERVICE_SET.
        /// </summary>
        public static string postCheckInURL() => Url("Check/In");
        public static string postStartJob() => Url("Start/Job");
        public static string postAcknowledgeFuelCardURL() => Url("Acknowledge/FuelCard");
        public static string getHaulageSupportCodeURL() => Url("Haulage/SupportCode");
        public static string getNewWorkOrderDetailsURL() => Url("New/WorkOrderDetails");
        public static string getPutawayReasonListURL() => Url("Putaway/ReasonList");
        public static string getStockTakeLocationListURL() => Url("Stock/TakeLocationList");
        public static string getStuffingPortList() => Url("Stuffing/PortList");
        public static string postSaveGatePassURL() => Url("Save/GatePass");
        public static string postSaveInspection() => Url("Save/Inspection");
        public static string postSavePutawayURL() => Url("Save/Putaway");
        public static string postSaveWavePlanSerial() => Url("Save/WavePlanSerial");
        public static string postTallyInPalletDetailRecordURL() => Url("Tally/InPalletDetailRecord");
        public static string postWorkOrderURL() => Url("Work/Order");

        /// <summary>
        /// One-argument paths pass the text through unchanged apart from escaping, so a date is
        /// sent in whatever text format the caller chose, with any slash escaped as %2F.
        /// </summary>
        public static string getLogHistoryURL(string date) => Url("Log/History", ("date", date));
        public static string getPickingListURL(string menuId) => Url("Picking/List", ("menuId", menuId));
        public static string getParcelList(string id) => Url("Parcel/List", ("id", id));
        public static string addJobURL(string code) => Url("add/Job", ("code", code));
        public static string printCartonLabelURL(string id) => Url("print/CartonLabel", ("id", id));
        public static string cancelCartonURL(string id) => Url("cancel/Carton", ("id", id));
        public static string getValidateMiteRenQRCode(string qrCode) => Url("Validate/MiteRenQRCode", ("qrCode", qrCode));
        public static string getWMSCheckList(string id) => Url("WMS/CheckList", ("id", id));
        public static string loadTallyInDetailURL(string id) => Url("load/TallyInDetail", ("id", id));
        public static string loadTallyInPalletDetailURL(string id) => Url("load/TallyInPalletDetail", ("id", id));
        public static string loadTallyOutDetailURL(string id) => Url("load/TallyOutDetail", ("id", id));
        public static string loadPackingDetailURL(string id) => Url("load/PackingDetail", ("id", id));
        /// <summary>
        /// The haulage and trucking history downloads take the same date text and differ only in
        /// the action name.
        /// </summary>
        public static string getDownloadHaulageHistoryURL(string date) => Url("Download/HaulageHistory", ("date", date));
        public static string getDownloadTruckingHistoryURL(string date) => Url("Download/TruckingHistory", ("date", date));
        public static string getDownloadIncentive(string date) => Url("Download/Incentive", ("date", date));
        public static string getFilesContentURL(string recordId) => Url("Files/Content", ("recordId", recordId));
        public static string getApprovePO(string id) => Url("Approve/PO", ("id", id));
        /// <summary>
        /// The event record id goes into the eventRecordId query parameter, so id 42 gives
        /// Upload/Image?eventRecordId=42.
        /// </summary>
        public static string UploadImageURL(string eventRecordId) => Url("Upload/Image", ("eventRecordId", eventRecordId));
        public static string getCheckRegNo(string regNo) => Url("Check/RegNo", ("regNo", regNo));
        public static string getModelFromBrandURL(string brand) => Url("Model/FromBrand", ("brand", brand));
        public static string getNewFleetCheckListURL(string id) => Url("New/FleetCheckList", ("id", id));
        public static string getMTRepoURL(string jobId) => Url("MT/Repo", ("jobId", jobId));
        public static string getValidateTrailerIDURL(string trailerId) => Url("Validate/TrailerID", ("trailerId", trailerId));
        /// <summary>
        /// A path with a single segment; it still gets the palletId query string like the others.
        /// </summary>
        public static string getPutawayURL(string palletId) => Url("Putaway", ("palletId", palletId));
        public static string getSearchPickingNoURL(string pickingNo) => Url("Search/PickingNo", ("pickingNo", pickingNo));
        public static string getStockBalanceURL(string code) => Url("Stock/Balance", ("code", code));
        public static string getStockCodeDescriptionURL(string code) => Url("Stock/CodeDescription", ("code", code));
        public static string getStuffingContainerList(string portId) => Url("Stuffing/ContainerList", ("portId", portId));
        public static string getStuffingLastScan(string containerId) => Url("Stuffing/LastScan", ("containerId", containerId));
        public static string getVASChargeList(string id) => Url("VAS/ChargeList", ("id", id));
        public static string postSaveVASChargeList(string documentNo) => Url("Save/VASChargeList", ("documentNo", documentNo));
        public static string postAddSerialNo(string serialNo) => Url("Add/SerialNo", ("serialNo", serialNo));
        public static string postNewPalletURL(string linkId) => Url("New/Pallet", ("linkId", linkId));

        /// <summary>
        /// Two-argument paths keep the argument order in the query: id P1 and type A give
        /// load/PickingDetail?id=P1&amp;type=A.
        /// </summary>
        public static string loadPickingDetailURL(string id, string type) => Url("load/PickingDetail", ("id", id), ("type", type));
        public static string getAllowanceChargeList(string date, string id) => Url("Allowance/ChargeList", ("date", date), ("id", id));
        public static string postSaveAllowanceURL(string date, string id) => Url("Save/Allowance", ("date", date), ("id", id));
        public static string loadNewPalletURL(string linkId, string productCode) => Url("load/NewPallet", ("linkId", linkId), ("productCode", productCode));
        public static string postVerifyPickingURL(string linkId, string productCode) => Url("Verify/Picking", ("linkId", linkId), ("productCode", productCode));
        public static string postAddStuffingJob(string id, string doNo) => Url("Add/StuffingJob", ("id", id), ("doNo", doNo));
        public static string postUpdateStuffingSeal(string id, string sealNo) => Url("Update/StuffingSeal", ("id", id), ("sealNo", sealNo));
        public static string loadTallyInPalletDetailRecordURL(string recordId, string palletId) => Url("load/TallyInPalletDetailRecord", ("recordId", recordId), ("palletId", palletId));
        /// <summary>
        /// countVer is an int formatted with the invariant culture, so version 2 is sent as
        /// countVer=2.
        /// </summary>
        public static string postDoneCycleCountProduct(string id, int countVer) => Url("Done/CycleCountProduct", ("id", id), ("countVer", countVer));
        public static string getCycleCountProduct(string id, int countVer) => Url("Cycle/CountProduct", ("id", id), ("countVer", countVer));

        /// <summary>
        /// Free-text remarks are escaped, so spaces or &amp; do not break the query: remark a&amp;b
        /// is sent as remark=a%26b.
        /// </summary>
        public static string getSaveHaulageSupportURL(string containerNo, string supportCode, string remark) => Url("Save/HaulageSupport", ("containerNo", containerNo), ("supportCode", supportCode), ("remark", remark));
        public static string getPickPalletURL(string linkId, string productCode, string palletId) => Url("Pick/Pallet", ("linkId", linkId), ("productCode", productCode), ("palletId", palletId));
        public static string getDefaultPalletURL(string id, string productLinkId, string refCode) => Url("Default/Pallet", ("id", id), ("productLinkId", productLinkId), ("refCode", refCode));
        public static string getStuffingEventRecordId(string linkId, string orderNo, string jobNo) => Url("Stuffing/EventRecordId", ("linkId", linkId), ("orderNo", orderNo), ("jobNo", jobNo));
        public static string updatePODURL(string haulierCode, string id, string remark) => Url("update/POD", ("haulierCode", haulierCode), ("id", id), ("remark", remark));
        /// <summary>
        /// qty arrives as a string and is passed through as given, apart from escaping.
        /// </summary>
        public static string postStockTakeURL(string location, string code, string qty) => Url("Stock/Take", ("location", location), ("code", code), ("qty", qty));

        /// <summary>
        /// Five arguments are sent in the listed order, starting jobId=J1&amp;containerNo=...; a
        /// null truck or trailer id is sent empty.
        /// </summary>
        public static string getSaveMTRepoURL(string jobId, string containerNo, string typeSize, string truckId, string trailerId) =>
            Url("Save/MTRepo", ("jobId", jobId), ("containerNo", containerNo), ("typeSize", typeSize), ("truckId", truckId), ("trailerId", trailerId));
        public static string postSaveYardURL(string menuId) => Url("Save/Yard", ("menuId", menuId));
        /// <summary>
        /// This and the other argument-free paths below return just their Controller/Action text.
        /// </summary>
        public static string getYardMapBlockURL() => Url("Yard/MapBlock");
        public static string getEquipmentInquiryURL(string equipmentId) => Url("Equipment/Inquiry", ("equipmentId", equipmentId));
        public static string getEqCategoryURL() => Url("Eq/Category");
        public static string getEqListURL(string category) => Url("Eq/List", ("category", category));
        /// <summary>
        /// AllTruckMap reads every truck's position from this path with SERVICE_GET.
        /// </summary>
        public static string getTruckPositionURL() => Url("Truck/Position");
        public static string getParcelURL(string id) => Url("Parcel", ("id", id));
        /// <summary>
        /// ChinaReceiving adds its menu item's id as menuId, so each receiving menu posts to one
        /// path told apart by that parameter.
        /// </summary>
        public static string postChinaReceivingURL(string menuId) => Url("China/Receiving", ("menuId", menuId));
        /// <summary>
        /// OutFromChina posts here instead and sends no menu id.
        /// </summary>
        public static string postOutFromChinaURL() => Url("Out/FromChina");
        public static string getStopsListURL(string trip) => Url("Stops/List", ("trip", trip));
        public static string getDailyCashURL() => Url("Daily/Cash");
        public static string postCheckOutURL() => Url("Check/Out");
        /// <summary>
        /// JobList passes its action here, so the screen loads Trucking/List?action= followed by
        /// that action.
        /// </summary>
        public static string getTruckingListURL(string action) => Url("Trucking/List", ("action", action));
        public static string postUpdateJobURL() => Url("Update/Job");
        public static string publicUpdateProcessURL() => Url("public/UpdateProcess");
        public static string getNewRoundTripURL(string jobId) => Url("New/RoundTrip", ("jobId", jobId));
        public static string postSaveRoundTripURL() => Url("Save/RoundTrip");
        /// <summary>
        /// NewMasterJob sends the customer code as typed; an empty or null code is sent as
        /// customerCode= with no value.
        /// </summary>
        public static string getOtherListByCustomerURL(string customerCode) => Url("Other/ListByCustomer", ("customerCode", customerCode));
        /// <summary>
        /// The master job itself is the posted object, and this path has no query.
        /// </summary>
        public static string postNewMasterJobURL() => Url("New/MasterJob");
        public static string getLogEntryURL(string id) => Url("Log/Entry", ("id", id));
        public static string postSaveLogEntryURL() => Url("Save/LogEntry");
        public static string getValidateOdoURL(string odometer) => Url("FuelCost/ValidateOdo", ("odometer", odometer));
        public static string postSaveFuelCostURL() => Url("Save/FuelCost");
        public static string getSaveShuntingURL(string containerNo, string truckId, string trailerId) => Url("Save/Shunting", ("containerNo", containerNo), ("truckId", truckId), ("trailerId", trailerId));
        public static string postDriverRFCURL() => Url("Driver/RFC");
        public static string postCheckListURL(string linkId) => Url("Check/List", ("linkId", linkId));
        /// <summary>
        /// Takes the same id and countVer pair as the other two cycle count paths, which differ
        /// only in their action.
        /// </summary>
        public static string postCycleCountEntryURL(string id, int countVer) => Url("Cycle/CountEntry", ("id", id), ("countVer", countVer));
        public static string getPalletTrxURL(string linkId, string palletId) => Url("Pallet/Trx", ("linkId", linkId), ("palletId", palletId));
        public static string postSavePalletTrxURL() => Url("Save/PalletTrx");
        /// <summary>
        /// PendingReceiving_Loading fetches with its menu id here and saves through
        /// postSaveCargoURL with the same id, so the fetch and the save refer to one step.
        /// </summary>
        public static string getPendingCargoURL(string menuId) => Url("Pending/Cargo", ("menuId", menuId));
        /// <summary>
        /// Saving uses Save/Cargo with the menuId the page was opened with, such as CargoMeasure.
        /// </summary>
        public static string postSaveCargoURL(string menuId) => Url("Save/Cargo", ("menuId", menuId));
    }
}
