namespace QMS {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Name="IQMS", Namespace="http://ws.qliktech.com/QMS/12/", ConfigurationName="QMS.IQMS1")]
    public interface IQMS1 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetUserDocuments", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetUserDocumentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetUserDocumentsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentNode[]> GetUserDocumentsAsync(System.Guid qvsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetQVSPerformanceData", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetQVSPerformanceDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetQVSPerformanceDataExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetQVSPerformanceDataAsync(System.Guid qvsID, QueryTarget target);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetQVSUtilizationData", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetQVSUtilizationDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetQVSUtilizationDataExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetQVSUtilizationDataAsync(System.Guid qvsID, QueryTarget target);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetQVSDocumentsPerUser", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetQVSDocumentsPerUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetQVSDocumentsPerUserExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, int>> GetQVSDocumentsPerUserAsync(System.Guid qvsID, QueryTarget target);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetQVSDocumentsAndUsers", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetQVSDocumentsAndUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetQVSDocumentsAndUsersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string[]>> GetQVSDocumentsAndUsersAsync(System.Guid qvsID, QueryTarget target);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetServerObjectMetaDataForUser", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetServerObjectMetaDataForUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetServerObjectMetaDataForUserExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ServerObjectMetaData[]> GetServerObjectMetaDataForUserAsync(System.Guid qvsID, string user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetServerObjects", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetServerObjectsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetServerObjectsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ServerObject[]> GetServerObjectsAsync(System.Guid qvsID, string documentName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/DeleteServerObject", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/DeleteServerObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/DeleteServerObjectExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task DeleteServerObjectAsync(System.Guid qvsID, string documentName, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/TakeServerObject", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/TakeServerObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/TakeServerObjectExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task TakeServerObjectAsync(System.Guid qvsID, string documentName, string id, string owner);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/LookupNames", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/LookupNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/LookupNamesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DirectoryServiceObject[]> LookupNamesAsync(System.Guid dscID, string[] names);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetDSResources", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetDSResourcesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetDSResourcesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DSResource[]> GetDSResourcesAsync(System.Guid dscID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/ResolveUserGroups", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/ResolveUserGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/ResolveUserGroupsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string[]> ResolveUserGroupsAsync(System.Guid dscID, string user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetAvailableDSProviders", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetAvailableDSProvidersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetAvailableDSProvidersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DSProvider[]> GetAvailableDSProvidersAsync(System.Guid dscID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetAvailableDirectories", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetAvailableDirectoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetAvailableDirectoriesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string[]> GetAvailableDirectoriesAsync(System.Guid dscID, string type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/SetQVWSAuthentication", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/SetQVWSAuthenticationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/SetQVWSAuthenticationExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SetQVWSAuthenticationAsync(System.Guid qvwsID, QVWSAuthentication authenticationType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetQVWSAuthentication", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetQVWSAuthenticationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetQVWSAuthenticationExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QVWSAuthentication> GetQVWSAuthenticationAsync(System.Guid qvwsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/SelectServer", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/SelectServerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/SelectServerExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Uri> SelectServerAsync(System.Guid qvwsID, string document);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetServices", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetServicesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ServiceInfo[]> RemoteGetServicesAsync(System.Guid remoteQmsId, ServiceTypes serviceTypes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetSourceDocumentFolders", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetSourceDocumentFoldersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetSourceDocumentFoldersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentFolder[]> RemoteGetSourceDocumentFoldersAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, DocumentFolderScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetSourceDocumentNodes", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetSourceDocumentNodesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetSourceDocumentNodesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentNode[]> RemoteGetSourceDocumentNodesAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, System.Guid folderId, string relativePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetTaskListForDocID", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetTaskListForDocIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetTaskListForDocIDExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskInfo[]> RemoteGetTaskListForDocIDAsync(System.Guid remoteQmsId, System.Guid documentId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetTasks", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetTasksResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetTasksExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskInfo[]> RemoteGetTasksAsync(System.Guid remoteQmsId, System.Guid remoteQdsId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetDocumentTask", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetDocumentTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/RemoteGetDocumentTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentTask> RemoteGetDocumentTaskAsync(System.Guid remoteQmsId, System.Guid taskId, DocumentTaskScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/ImportDocumentTask", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/ImportDocumentTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/ImportDocumentTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ImportDocumentTaskAsync(System.Guid remoteQmsId, System.Guid remoteDocumentTaskId, System.Guid destinationQdsId, DocumentNode destinationDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/ImportAllDocumentTasksForQds", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/ImportAllDocumentTasksForQdsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/ImportAllDocumentTasksForQdsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ImportAllDocumentTasksForQdsAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, System.Guid destinationQdsId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/InitiateUploadExtensionObject", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/InitiateUploadExtensionObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/InitiateUploadExtensionObjectExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ExtensionUploadHandle> InitiateUploadExtensionObjectAsync(System.Guid qvsId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/WriteExtensionObject", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/WriteExtensionObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/WriteExtensionObjectExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ExtensionUploadHandle> WriteExtensionObjectAsync(ExtensionUploadHandle handle, byte[] chunk);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/CloseAndInstallExtensionObject", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/CloseAndInstallExtensionObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/CloseAndInstallExtensionObjectExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QVSMessage[]> CloseAndInstallExtensionObjectAsync(ExtensionUploadHandle handle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/SaveLicense", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/SaveLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/SaveLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string> SaveLicenseAsync(License license, System.Guid serviceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetLicense", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<License> GetLicenseAsync(LicenseType licenseType, System.Guid serviceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/ClearLicense", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/ClearLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/ClearLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ClearLicenseAsync(LicenseType licenseType, System.Guid serviceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/UpdateLicense", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/UpdateLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/UpdateLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task UpdateLicenseAsync(LicenseType licenseType, System.Guid serviceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/ValidateLicense", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/ValidateLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/ValidateLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ValidateLicenseAsync(License license);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/ServiceHasValidLicense", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/ServiceHasValidLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/ServiceHasValidLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> ServiceHasValidLicenseAsync(LicenseType licenseType, System.Guid serviceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetQVSSettings", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetQVSSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetQVSSettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QVSSettings> GetQVSSettingsAsync(System.Guid qvsID, QVSSettingsScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/SaveQVSSettings", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/SaveQVSSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/SaveQVSSettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SaveQVSSettingsAsync(QVSSettings qvsSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetServices", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetServicesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ServiceInfo[]> GetServicesAsync(ServiceTypes serviceTypes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetReloadEngineServices", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetReloadEngineServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetReloadEngineServicesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ServiceInfo[]> GetReloadEngineServicesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/ClearQVSCache", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/ClearQVSCacheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/ClearQVSCacheExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ClearQVSCacheAsync(QVSCacheObjects objects);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetQDSSettings", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetQDSSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetQDSSettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QDSSettings> GetQDSSettingsAsync(System.Guid qdsID, QDSSettingsScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/SaveQDSSettings", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/SaveQDSSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/SaveQDSSettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string> SaveQDSSettingsAsync(QDSSettings qdsSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/SendDistributionServiceWorkorder", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/SendDistributionServiceWorkorderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/SendDistributionServiceWorkorderExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SendDistributionServiceWorkorderAsync(System.Guid qdsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/IsPublisherQDS", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/IsPublisherQDSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/IsPublisherQDSExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> IsPublisherQDSAsync(System.Guid qdsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetDocumentFolder", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetDocumentFolderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetDocumentFolderExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentFolder> GetDocumentFolderAsync(System.Guid id, DocumentFolderScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetUserDocumentFolders", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetUserDocumentFoldersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetUserDocumentFoldersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentFolder[]> GetUserDocumentFoldersAsync(System.Guid qvsID, DocumentFolderScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetSourceDocumentFolders", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetSourceDocumentFoldersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetSourceDocumentFoldersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentFolder[]> GetSourceDocumentFoldersAsync(System.Guid qdsID, DocumentFolderScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetSourceDocuments", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetSourceDocumentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetSourceDocumentsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentNode[]> GetSourceDocumentsAsync(System.Guid qdsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetSourceDocumentNodes", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetSourceDocumentNodesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetSourceDocumentNodesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentNode[]> GetSourceDocumentNodesAsync(System.Guid qdsID, System.Guid folderID, string relativePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetUserDocumentNodes", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetUserDocumentNodesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetUserDocumentNodesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentNode[]> GetUserDocumentNodesAsync(System.Guid qvsID, System.Guid folderID, string relativePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/SaveDocumentTask", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/SaveDocumentTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/SaveDocumentTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SaveDocumentTaskAsync(DocumentTask documentTask);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetTasks", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetTasksResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetTasksExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskInfo[]> GetTasksAsync(System.Guid qdsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetTask", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskInfo> GetTaskAsync(System.Guid taskID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/FindTask", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/FindTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/FindTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskInfo> FindTaskAsync(System.Guid qdsId, TaskType taskType, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/FindEDX", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/FindEDXResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/FindEDXExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskInfo[]> FindEDXAsync(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetTasksForDocument", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetTasksForDocumentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetTasksForDocumentExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskInfo[]> GetTasksForDocumentAsync(System.Guid documentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetDocumentTask", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetDocumentTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetDocumentTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentTask> GetDocumentTaskAsync(System.Guid documentTaskID, DocumentTaskScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/DeleteTask", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/DeleteTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/DeleteTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> DeleteTaskAsync(System.Guid taskID, TaskType taskType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/RunTask", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/RunTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/RunTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task RunTaskAsync(System.Guid taskID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/AbortTask", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/AbortTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/AbortTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task AbortTaskAsync(System.Guid taskID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetCategories", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetCategoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetCategoriesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<Category[]> GetCategoriesAsync(CategoriesScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetAlertText", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetAlertTextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetAlertTextExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string> GetAlertTextAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetServiceStatuses", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetServiceStatusesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetServiceStatusesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ServiceStatus[]> GetServiceStatusesAsync(System.Guid[] serviceIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/Ping", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/PingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/PingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task PingAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/RestartQVS", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/RestartQVSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/RestartQVSExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task RestartQVSAsync(System.Guid qvsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/QVSNeedRestart", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/QVSNeedRestartResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/QVSNeedRestartExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QVSNeedRestartResponse1> QVSNeedRestartAsync(QVSNeedRestartRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetTimeLimitedServiceKey", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetTimeLimitedServiceKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetTimeLimitedServiceKeyExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string> GetTimeLimitedServiceKeyAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetFieldContentList", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetFieldContentListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetFieldContentListExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<FieldContent[]> GetFieldContentListAsync(QDSDocumentSession session, string forFieldName, FieldContentType fieldContentType, int index, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/AddSelections", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/AddSelectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/AddSelectionsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<FieldContent[]> AddSelectionsAsync(QDSDocumentSession session, FieldContent[] fieldContents, bool lockSelection, bool toggleSelect, bool returnSelectedList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/ClearSelections", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/ClearSelectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/ClearSelectionsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ClearSelectionsAsync(QDSDocumentSession session, string fieldName, DocumentClearOptions clearOptions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetReports", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetReportsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetReportsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<Report[]> GetReportsAsync(QDSDocumentSession session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetDocumentBookmarkNames", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetDocumentBookmarkNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetDocumentBookmarkNamesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string[]> GetDocumentBookmarkNamesAsync(QDSDocumentSession session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetFieldList", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetFieldListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetFieldListExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<Field[]> GetFieldListAsync(QDSDocumentSession session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/SaveDocumentMetaData", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/SaveDocumentMetaDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/SaveDocumentMetaDataExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SaveDocumentMetaDataAsync(DocumentMetaData documentMetaData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetDocumentMetaData", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetDocumentMetaDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetDocumentMetaDataExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentMetaData> GetDocumentMetaDataAsync(DocumentNode userDocument, DocumentMetaDataScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/CreateSession", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/CreateSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/CreateSessionExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QDSDocumentSession> CreateSessionAsync(QDSDocumentSessionConfiguration configuration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/CloseSession", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/CloseSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/CloseSessionExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task CloseSessionAsync(QDSDocumentSession session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/SaveCALConfiguration", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/SaveCALConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/SaveCALConfigurationExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SaveCALConfigurationAsync(CALConfiguration calConfiguration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetCALInfoForUser", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetCALInfoForUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetCALInfoForUserExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<UserCALs> GetCALInfoForUserAsync(System.Guid qvsID, string user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetCALConfiguration", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetCALConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetCALConfigurationExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<CALConfiguration> GetCALConfigurationAsync(System.Guid qvsID, CALConfigurationScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/TriggerEDXTask", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/TriggerEDXTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/TriggerEDXTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TriggerEDXTaskResult> TriggerEDXTaskAsync(System.Guid qdsID, string taskNameOrID, string password, string variableName, string[] variableValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetEDXTaskStatus", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetEDXTaskStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetEDXTaskStatusExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<EDXStatus> GetEDXTaskStatusAsync(System.Guid qdsID, System.Guid executionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/RestartQDS", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/RestartQDSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/RestartQDSExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task RestartQDSAsync(System.Guid qdsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/QDSNeedRestart", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/QDSNeedRestartResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/QDSNeedRestartExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QDSNeedRestartResponse1> QDSNeedRestartAsync(QDSNeedRestartRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetTaskStatus", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetTaskStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetTaskStatusExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskStatus> GetTaskStatusAsync(System.Guid taskID, TaskStatusScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetTaskStatuses", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetTaskStatusesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetTaskStatusesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskStatus[]> GetTaskStatusesAsync(TaskStatusFilter filter, TaskStatusScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetTaskStatusNodes", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetTaskStatusNodesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetTaskStatusNodesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskStatusNode[]> GetTaskStatusNodesAsync(TaskStatusNodeRequest[] taskStatusNodeRequests, TaskStatusFilter filter, TaskStatusScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetSectionAccessTables", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetSectionAccessTablesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetSectionAccessTablesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<SectionAccessTable[]> GetSectionAccessTablesAsync(SectionAccessScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetSectionAccessTable", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetSectionAccessTableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetSectionAccessTableExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<SectionAccessTable> GetSectionAccessTableAsync(System.Guid tableId, SectionAccessScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/GetSectionAccessTableByName", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/GetSectionAccessTableByNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/GetSectionAccessTableByNameExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<SectionAccessTable> GetSectionAccessTableByNameAsync(string tableName, SectionAccessScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/SaveSectionAccessTable", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/SaveSectionAccessTableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/SaveSectionAccessTableExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SaveSectionAccessTableAsync(SectionAccessTable table);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/IQMS/DeleteSectionAccessTable", ReplyAction="http://ws.qliktech.com/QMS/12/IQMS/DeleteSectionAccessTableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/IQMS/DeleteSectionAccessTableExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task DeleteSectionAccessTableAsync(System.Guid tableId);
    }
}
