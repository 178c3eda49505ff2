namespace EPOD.TripService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TripDataServiceSoapClient : System.ServiceModel.ClientBase<TripDataServiceSoap>, TripDataServiceSoap {
        
        public TripDataServiceSoapClient() {
        }
        
        public TripDataServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TripDataServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TripDataServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TripDataServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.DateTime GetCurrentTime() {
            return base.Channel.GetCurrentTime();
        }
        
        public System.Threading.Tasks.Task<System.DateTime> GetCurrentTimeAsync() {
            return base.Channel.GetCurrentTimeAsync();
        }
        
        public TripVehicleContract GetTripVehicleContract(string vehicleRegNo) {
            return base.Channel.GetTripVehicleContract(vehicleRegNo);
        }
        
        public System.Threading.Tasks.Task<TripVehicleContract> GetTripVehicleContractAsync(string vehicleRegNo) {
            return base.Channel.GetTripVehicleContractAsync(vehicleRegNo);
        }
        
        public TripContract[] GetAutoTrips(string VehicleGuid) {
            return base.Channel.GetAutoTrips(VehicleGuid);
        }
        
        public System.Threading.Tasks.Task<TripContract[]> GetAutoTripsAsync(string VehicleGuid) {
            return base.Channel.GetAutoTripsAsync(VehicleGuid);
        }
        
        public TripContract GetTrip(string VehicleID, int BranchID) {
            return base.Channel.GetTrip(VehicleID, BranchID);
        }
        
        public System.Threading.Tasks.Task<TripContract> GetTripAsync(string VehicleID, int BranchID) {
            return base.Channel.GetTripAsync(VehicleID, BranchID);
        }
        
        public string[] UsersOnline(string[] usernames) {
            return base.Channel.UsersOnline(usernames);
        }
        
        public System.Threading.Tasks.Task<string[]> UsersOnlineAsync(string[] usernames) {
            return base.Channel.UsersOnlineAsync(usernames);
        }
        
        public string[] UsersOnlineByCommaSeparated(string usernames) {
            return base.Channel.UsersOnlineByCommaSeparated(usernames);
        }
        
        public System.Threading.Tasks.Task<string[]> UsersOnlineByCommaSeparatedAsync(string usernames) {
            return base.Channel.UsersOnlineByCommaSeparatedAsync(usernames);
        }
        
        public OperationResult UpdateVehicles(VehicleContract[] vehicles) {
            return base.Channel.UpdateVehicles(vehicles);
        }
        
        public System.Threading.Tasks.Task<OperationResult> UpdateVehiclesAsync(VehicleContract[] vehicles) {
            return base.Channel.UpdateVehiclesAsync(vehicles);
        }
        
        public DocumentStatus[] GetDocumentStatus(string[] documentIds) {
            return base.Channel.GetDocumentStatus(documentIds);
        }
        
        public System.Threading.Tasks.Task<DocumentStatus[]> GetDocumentStatusAsync(string[] documentIds) {
            return base.Channel.GetDocumentStatusAsync(documentIds);
        }
        
        public DocumentStatus[] GetDocumentStatusCommaSeparated(string documentIds) {
            return base.Channel.GetDocumentStatusCommaSeparated(documentIds);
        }
        
        public System.Threading.Tasks.Task<DocumentStatus[]> GetDocumentStatusCommaSeparatedAsync(string documentIds) {
            return base.Channel.GetDocumentStatusCommaSeparatedAsync(documentIds);
        }
        
        public string[] GetUsersAvailableToPrincipal(string principalID) {
            return base.Channel.GetUsersAvailableToPrincipal(principalID);
        }
        
        public System.Threading.Tasks.Task<string[]> GetUsersAvailableToPrincipalAsync(string principalID) {
            return base.Channel.GetUsersAvailableToPrincipalAsync(principalID);
        }
        
        public LocationContract[] GetLocationsForUsers(LocationBaseContract[] usersWithLastTimeStamp, string SystemUserName) {
            return base.Channel.GetLocationsForUsers(usersWithLastTimeStamp, SystemUserName);
        }
        
        public System.Threading.Tasks.Task<LocationContract[]> GetLocationsForUsersAsync(LocationBaseContract[] usersWithLastTimeStamp, string SystemUserName) {
            return base.Channel.GetLocationsForUsersAsync(usersWithLastTimeStamp, SystemUserName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LastImportResponse TripDataServiceSoap.LastImport(LastImportRequest request) {
            return base.Channel.LastImport(request);
        }
        
        public System.Nullable<System.DateTime> LastImport(int sourceID) {
            LastImportRequest inValue = new LastImportRequest();
            inValue.sourceID = sourceID;
            LastImportResponse retVal = ((TripDataServiceSoap)(this)).LastImport(inValue);
            return retVal.LastImportResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LastImportResponse> TripDataServiceSoap.LastImportAsync(LastImportRequest request) {
            return base.Channel.LastImportAsync(request);
        }
        
        public System.Threading.Tasks.Task<LastImportResponse> LastImportAsync(int sourceID) {
            LastImportRequest inValue = new LastImportRequest();
            inValue.sourceID = sourceID;
            return ((TripDataServiceSoap)(this)).LastImportAsync(inValue);
        }
        
        public OperationResult SendTripData(string xml, System.DateTime clientDate, int sourceID, System.DateTime ftpServerCreationDate) {
            return base.Channel.SendTripData(xml, clientDate, sourceID, ftpServerCreationDate);
        }
        
        public System.Threading.Tasks.Task<OperationResult> SendTripDataAsync(string xml, System.DateTime clientDate, int sourceID, System.DateTime ftpServerCreationDate) {
            return base.Channel.SendTripDataAsync(xml, clientDate, sourceID, ftpServerCreationDate);
        }
        
        public OperationResult FTPWeighBridgeLog(string WeighBridgeLogGuid) {
            return base.Channel.FTPWeighBridgeLog(WeighBridgeLogGuid);
        }
        
        public System.Threading.Tasks.Task<OperationResult> FTPWeighBridgeLogAsync(string WeighBridgeLogGuid) {
            return base.Channel.FTPWeighBridgeLogAsync(WeighBridgeLogGuid);
        }
        
        public OperationResult[] DownloadFTPWeighBridgeLogs() {
            return base.Channel.DownloadFTPWeighBridgeLogs();
        }
        
        public System.Threading.Tasks.Task<OperationResult[]> DownloadFTPWeighBridgeLogsAsync() {
            return base.Channel.DownloadFTPWeighBridgeLogsAsync();
        }
        
        public OperationResult[] ProcessFTPWeighBridgeLogDownloads() {
            return base.Channel.ProcessFTPWeighBridgeLogDownloads();
        }
        
        public System.Threading.Tasks.Task<OperationResult[]> ProcessFTPWeighBridgeLogDownloadsAsync() {
            return base.Channel.ProcessFTPWeighBridgeLogDownloadsAsync();
        }
        
        public OperationResult[] FTPUnsentWeighBridgeLogs() {
            return base.Channel.FTPUnsentWeighBridgeLogs();
        }
        
        public System.Threading.Tasks.Task<OperationResult[]> FTPUnsentWeighBridgeLogsAsync() {
            return base.Channel.FTPUnsentWeighBridgeLogsAsync();
        }
        
        public OperationResult[] ImportFailedAutoTrips() {
            return base.Channel.ImportFailedAutoTrips();
        }
        
        public System.Threading.Tasks.Task<OperationResult[]> ImportFailedAutoTripsAsync() {
            return base.Channel.ImportFailedAutoTripsAsync();
        }
        
        public OperationResult ImportAutoTrip(string xml) {
            return base.Channel.ImportAutoTrip(xml);
        }
        
        public System.Threading.Tasks.Task<OperationResult> ImportAutoTripAsync(string xml) {
            return base.Channel.ImportAutoTripAsync(xml);
        }
        
        public void LogException(string message) {
            base.Channel.LogException(message);
        }
        
        public System.Threading.Tasks.Task LogExceptionAsync(string message) {
            return base.Channel.LogExceptionAsync(message);
        }
        
        public OperationResult AddException(string Type, string Exception, string userId, string ErrorCode) {
            return base.Channel.AddException(Type, Exception, userId, ErrorCode);
        }
        
        public System.Threading.Tasks.Task<OperationResult> AddExceptionAsync(string Type, string Exception, string userId, string ErrorCode) {
            return base.Channel.AddExceptionAsync(Type, Exception, userId, ErrorCode);
        }
        
        public OperationResult AddMessageLogByParams(string type, string messageID, string message, string userId, int status, string title, string friendlyMessage) {
            return base.Channel.AddMessageLogByParams(type, messageID, message, userId, status, title, friendlyMessage);
        }
        
        public System.Threading.Tasks.Task<OperationResult> AddMessageLogByParamsAsync(string type, string messageID, string message, string userId, int status, string title, string friendlyMessage) {
            return base.Channel.AddMessageLogByParamsAsync(type, messageID, message, userId, status, title, friendlyMessage);
        }
        
        public OperationResult TripScannedForUser(string userId, string vehicleId, string id, string workitemGuid) {
            return base.Channel.TripScannedForUser(userId, vehicleId, id, workitemGuid);
        }
        
        public System.Threading.Tasks.Task<OperationResult> TripScannedForUserAsync(string userId, string vehicleId, string id, string workitemGuid) {
            return base.Channel.TripScannedForUserAsync(userId, vehicleId, id, workitemGuid);
        }
    }
}
