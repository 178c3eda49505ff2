using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;
namespace EPOD.TripService {
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="TripService.TripDataServiceSoap")]
    public interface TripDataServiceSoap {
        
        [OperationContractAttribute(Action="http://tempuri.org/GetCurrentTime", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.DateTime GetCurrentTime();
        
        [OperationContractAttribute(Action="http://tempuri.org/GetCurrentTime", ReplyAction="*")]
        System.Threading.Tasks.Task<System.DateTime> GetCurrentTimeAsync();
        
        [OperationContractAttribute(Action="http://tempuri.org/GetTripVehicleContract", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        TripVehicleContract GetTripVehicleContract(string vehicleRegNo);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetTripVehicleContract", ReplyAction="*")]
        System.Threading.Tasks.Task<TripVehicleContract> GetTripVehicleContractAsync(string vehicleRegNo);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetAutoTrips", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        TripContract[] GetAutoTrips(string VehicleGuid);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetAutoTrips", ReplyAction="*")]
        System.Threading.Tasks.Task<TripContract[]> GetAutoTripsAsync(string VehicleGuid);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetTrip", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        TripContract GetTrip(string VehicleID, int BranchID);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetTrip", ReplyAction="*")]
        System.Threading.Tasks.Task<TripContract> GetTripAsync(string VehicleID, int BranchID);
        
        [OperationContractAttribute(Action="http://tempuri.org/UsersOnline", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        string[] UsersOnline(string[] usernames);
        
        [OperationContractAttribute(Action="http://tempuri.org/UsersOnline", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> UsersOnlineAsync(string[] usernames);
        
        [OperationContractAttribute(Action="http://tempuri.org/UsersOnlineByCommaSeparated", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        string[] UsersOnlineByCommaSeparated(string usernames);
        
        [OperationContractAttribute(Action="http://tempuri.org/UsersOnlineByCommaSeparated", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> UsersOnlineByCommaSeparatedAsync(string usernames);
        
        [OperationContractAttribute(Action="http://tempuri.org/UpdateVehicles", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        OperationResult UpdateVehicles(VehicleContract[] vehicles);
        
        [OperationContractAttribute(Action="http://tempuri.org/UpdateVehicles", ReplyAction="*")]
        System.Threading.Tasks.Task<OperationResult> UpdateVehiclesAsync(VehicleContract[] vehicles);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetDocumentStatus", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        DocumentStatus[] GetDocumentStatus(string[] documentIds);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetDocumentStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<DocumentStatus[]> GetDocumentStatusAsync(string[] documentIds);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetDocumentStatusCommaSeparated", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        DocumentStatus[] GetDocumentStatusCommaSeparated(string documentIds);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetDocumentStatusCommaSeparated", ReplyAction="*")]
        System.Threading.Tasks.Task<DocumentStatus[]> GetDocumentStatusCommaSeparatedAsync(string documentIds);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetUsersAvailableToPrincipal", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        string[] GetUsersAvailableToPrincipal(string principalID);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetUsersAvailableToPrincipal", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetUsersAvailableToPrincipalAsync(string principalID);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetLocationsForUsers", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        LocationContract[] GetLocationsForUsers(LocationBaseContract[] usersWithLastTimeStamp, string SystemUserName);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetLocationsForUsers", ReplyAction="*")]
        System.Threading.Tasks.Task<LocationContract[]> GetLocationsForUsersAsync(LocationBaseContract[] usersWithLastTimeStamp, string SystemUserName);
        
        [OperationContractAttribute(Action="http://tempuri.org/LastImport", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        LastImportResponse LastImport(LastImportRequest request);
        
        [OperationContractAttribute(Action="http://tempuri.org/LastImport", ReplyAction="*")]
        System.Threading.Tasks.Task<LastImportResponse> LastImportAsync(LastImportRequest request);
        
        [OperationContractAttribute(Action="http://tempuri.org/SendTripData", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        OperationResult SendTripData(string xml, System.DateTime clientDate, int sourceID, System.DateTime ftpServerCreationDate);
        
        [OperationContractAttribute(Action="http://tempuri.org/SendTripData", ReplyAction="*")]
        System.Threading.Tasks.Task<OperationResult> SendTripDataAsync(string xml, System.DateTime clientDate, int sourceID, System.DateTime ftpServerCreationDate);
        
        [OperationContractAttribute(Action="http://tempuri.org/FTPWeighBridgeLog", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        OperationResult FTPWeighBridgeLog(string WeighBridgeLogGuid);
        
        [OperationContractAttribute(Action="http://tempuri.org/FTPWeighBridgeLog", ReplyAction="*")]
        System.Threading.Tasks.Task<OperationResult> FTPWeighBridgeLogAsync(string WeighBridgeLogGuid);
        
        [OperationContractAttribute(Action="http://tempuri.org/DownloadFTPWeighBridgeLogs", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        OperationResult[] DownloadFTPWeighBridgeLogs();
        
        [OperationContractAttribute(Action="http://tempuri.org/DownloadFTPWeighBridgeLogs", ReplyAction="*")]
        System.Threading.Tasks.Task<OperationResult[]> DownloadFTPWeighBridgeLogsAsync();
        
        [OperationContractAttribute(Action="http://tempuri.org/ProcessFTPWeighBridgeLogDownloads", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        OperationResult[] ProcessFTPWeighBridgeLogDownloads();
        
        [OperationContractAttribute(Action="http://tempuri.org/ProcessFTPWeighBridgeLogDownloads", ReplyAction="*")]
        System.Threading.Tasks.Task<OperationResult[]> ProcessFTPWeighBridgeLogDownloadsAsync();
        
        [OperationContractAttribute(Action="http://tempuri.org/FTPUnsentWeighBridgeLogs", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        OperationResult[] FTPUnsentWeighBridgeLogs();
        
        [OperationContractAttribute(Action="http://tempuri.org/FTPUnsentWeighBridgeLogs", ReplyAction="*")]
        System.Threading.Tasks.Task<OperationResult[]> FTPUnsentWeighBridgeLogsAsync();
        
        [OperationContractAttribute(Action="http://tempuri.org/ImportFailedAutoTrips", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        OperationResult[] ImportFailedAutoTrips();
        
        [OperationContractAttribute(Action="http://tempuri.org/ImportFailedAutoTrips", ReplyAction="*")]
        System.Threading.Tasks.Task<OperationResult[]> ImportFailedAutoTripsAsync();
        
        [OperationContractAttribute(Action="http://tempuri.org/ImportAutoTrip", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        OperationResult ImportAutoTrip(string xml);
        
        [OperationContractAttribute(Action="http://tempuri.org/ImportAutoTrip", ReplyAction="*")]
        System.Threading.Tasks.Task<OperationResult> ImportAutoTripAsync(string xml);
        
        [OperationContractAttribute(Action="http://tempuri.org/LogException", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        void LogException(string message);
        
        [OperationContractAttribute(Action="http://tempuri.org/LogException", ReplyAction="*")]
        System.Threading.Tasks.Task LogExceptionAsync(string message);
        
        [OperationContractAttribute(Action="http://tempuri.org/AddException", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        OperationResult AddException(string Type, string Exception, string userId, string ErrorCode);
        
        [OperationContractAttribute(Action="http://tempuri.org/AddException", ReplyAction="*")]
        System.Threading.Tasks.Task<OperationResult> AddExceptionAsync(string Type, string Exception, string userId, string ErrorCode);
        
        [OperationContractAttribute(Action="http://tempuri.org/AddMessageLogByParams", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        OperationResult AddMessageLogByParams(string type, string messageID, string message, string userId, int status, string title, string friendlyMessage);
        
        [OperationContractAttribute(Action="http://tempuri.org/AddMessageLogByParams", ReplyAction="*")]
        System.Threading.Tasks.Task<OperationResult> AddMessageLogByParamsAsync(string type, string messageID, string message, string userId, int status, string title, string friendlyMessage);
        
        [OperationContractAttribute(Action="http://tempuri.org/TripScannedForUser", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        OperationResult TripScannedForUser(string userId, string vehicleId, string id, string workitemGuid);
        
        [OperationContractAttribute(Action="http://tempuri.org/TripScannedForUser", ReplyAction="*")]
        System.Threading.Tasks.Task<OperationResult> TripScannedForUserAsync(string userId, string vehicleId, string id, string workitemGuid);
    }
    
    [GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum enumWorkItemStatusses {
        
        Pending,
        
        Issued,
        
        Synchronized,
        
        Accepted,
        
        InProgress,
        
        Completed,
        
        Rejected,
        
        Closed,
        
        Deleted,
        
        Locked,
    }
    
    [GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum enumWorkItemSystemTypes {
        
        None,
        
        LeaveHomeBaseOdometerReading,
        
        PickupStartedOdometerReading,
        
        PickupCompletedOdometerReading,
        
        ArrivedAtDropOff,
        
        DropOffCompletedOdometerReading,
        
        GoToSafePlaceOdometerReading,
        
        ReturnToHomeBaseOdometerReading,
        
        GoToSafePlace,
        
        CustomerVisit,
        
        CustomerVisitDocument,
        
        DriverObservationReport,
        
        TrafficIssue,
        
        Spillage,
        
        ChangeTruck,
        
        RestBreak,
        
        AttendantSignature,
        
        DriverSignature,
        
        SparesCheck,
        
        Case,
        
        CallMe,
        
        ArrivedAtPickupOdometerReading,
        
        Adhoc,
        
        PunctureRepair,
        
        Authorization,
        
        CapturePayment,
        
        BatteryTest,
        
        WinchDown,
        
        WinchUp,
        
        Locksmith,
        
        Route,
        
        RoadsideAssistance,
        
        Collection,
        
        Delivery,
        
        Diagnosis,
        
        Available,
        
        UnAvailable,
        
        Completion,
        
        Survey,
        
        Invoice,
        
        SelectCustomer,
        
        StartOffload,
        
        DeviceAcceptance,
        
        StatusUpdate,
        
        EndOffload,
        
        Left,
        
        Right,
        
        Back,
        
        Front,
        
        Inside,
        
        Full,
        
        Empty,
        
        ScanVehicleLicense,
        
        ScanDriversLicense,
        
        ScanTrailerLicense,
        
        SecurityCheckEntrance,
        
        SecurityCheckExit,
        
        StartLoading,
        
        Loaded,
        
        LookupVehicleOrPerson,
        
        LookupVehicle,
        
        SecurityCheckEntrancePedestrian,
        
        SecurityCheckExitPedestrian,
        
        LookupPerson,
        
        Synchronize,
        
        Logout,
        
        SecurityEnrolmentContractor,
        
        SecurityEnrolmentStaff,
        
        OdometerReading,
        
        Divert,
        
        Exhibit,
        
        Surrender,
        
        Stolen,
        
        Sold,
        
        Repair,
        
        FirearmInspection,
        
        FirearmIssue,
        
        FirearmReturn,
        
        FirearmDischarge,
        
        FirearmTraining,
        
        TraumaCounselling,
        
        AmmunitionStock,
        
        SecurityCheckEntranceContactor,
        
        SecurityCheckExitContactor,
    }
}
