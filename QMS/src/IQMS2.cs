namespace QMS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.qliktech.com/QMS/12/2/", ConfigurationName="QMS.IQMS2")]
    public interface IQMS2 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ClearSelections", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/ClearSelectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ClearSelectionsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ClearSelectionsAsync(QMS.QDSDocumentSession session, string fieldName, QMS.DocumentClearOptions clearOptions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetReports", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetReportsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetReportsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.Report[]> GetReportsAsync(QMS.QDSDocumentSession session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RestartQVS", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/RestartQVSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RestartQVSExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task RestartQVSAsync(System.Guid qvsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/QVSNeedRestart", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/QVSNeedRestartResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/QVSNeedRestartExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QVSNeedRestartResponse2> QVSNeedRestartAsync(QVSNeedRestartRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDocumentMetaData", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDocumentMetaDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDocumentMetaDataExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DocumentMetaData> GetDocumentMetaDataAsync(QMS.DocumentNode userDocument, QMS.DocumentMetaDataScope scope);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveDocumentMetaData", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveDocumentMetaDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveDocumentMetaDataExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SaveDocumentMetaDataAsync(QMS.DocumentMetaData documentMetaData);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetCALConfiguration", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetCALConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetCALConfigurationExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.CALConfiguration> GetCALConfigurationAsync(System.Guid qvsID, QMS.CALConfigurationScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveCALConfiguration", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveCALConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveCALConfigurationExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SaveCALConfigurationAsync(QMS.CALConfiguration calConfiguration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetCALInfoForUser", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetCALInfoForUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetCALInfoForUserExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.UserCALs> GetCALInfoForUserAsync(System.Guid qvsID, string user);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVSPerformanceData", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVSPerformanceDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVSPerformanceDataExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetQVSPerformanceDataAsync(System.Guid qvsID, QMS.QueryTarget target);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVSUtilizationData", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVSUtilizationDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVSUtilizationDataExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetQVSUtilizationDataAsync(System.Guid qvsID, QMS.QueryTarget target);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVSDocumentsPerUser", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVSDocumentsPerUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVSDocumentsPerUserExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, int>> GetQVSDocumentsPerUserAsync(System.Guid qvsID, QMS.QueryTarget target);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVSDocumentsAndUsers", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVSDocumentsAndUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVSDocumentsAndUsersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string[]>> GetQVSDocumentsAndUsersAsync(System.Guid qvsID, QMS.QueryTarget target);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetServerObjectMetaDataForUser", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetServerObjectMetaDataForUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetServerObjectMetaDataForUserExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.ServerObjectMetaData[]> GetServerObjectMetaDataForUserAsync(System.Guid qvsID, string user);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetServerObjects", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetServerObjectsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetServerObjectsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.ServerObject[]> GetServerObjectsAsync(System.Guid qvsID, string documentName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/DeleteServerObject", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/DeleteServerObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/DeleteServerObjectExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task DeleteServerObjectAsync(System.Guid qvsID, string documentName, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/TakeServerObject", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/TakeServerObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/TakeServerObjectExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task TakeServerObjectAsync(System.Guid qvsID, string documentName, string id, string owner);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/LookupNames", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/LookupNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/LookupNamesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DirectoryServiceObject[]> LookupNamesAsync(System.Guid dscID, string[] names);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDSResources", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDSResourcesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDSResourcesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DSResource[]> GetDSResourcesAsync(System.Guid dscID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ResolveUserGroups", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/ResolveUserGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ResolveUserGroupsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string[]> ResolveUserGroupsAsync(System.Guid dscID, string user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetAvailableDSProviders", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetAvailableDSProvidersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetAvailableDSProvidersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DSProvider[]> GetAvailableDSProvidersAsync(System.Guid dscID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetAvailableDirectories", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetAvailableDirectoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetAvailableDirectoriesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string[]> GetAvailableDirectoriesAsync(System.Guid dscID, string type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SetQVWSAuthentication", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/SetQVWSAuthenticationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SetQVWSAuthenticationExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SetQVWSAuthenticationAsync(System.Guid qvwsID, QMS.QVWSAuthentication authenticationType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVWSAuthentication", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVWSAuthenticationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVWSAuthenticationExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.QVWSAuthentication> GetQVWSAuthenticationAsync(System.Guid qvwsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SelectServer", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/SelectServerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SelectServerExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Uri> SelectServerAsync(System.Guid qvwsID, string document);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetServices", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetServicesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.ServiceInfo[]> RemoteGetServicesAsync(System.Guid remoteQmsId, QMS.ServiceTypes serviceTypes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetSourceDocumentFolders", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetSourceDocumentFoldersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetSourceDocumentFoldersExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DocumentFolder[]> RemoteGetSourceDocumentFoldersAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, QMS.DocumentFolderScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetSourceDocumentNodes", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetSourceDocumentNodesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetSourceDocumentNodesExceptionFault" +
            "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DocumentNode[]> RemoteGetSourceDocumentNodesAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, System.Guid folderId, string relativePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetTaskListForDocID", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetTaskListForDocIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetTaskListForDocIDExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.TaskInfo[]> RemoteGetTaskListForDocIDAsync(System.Guid remoteQmsId, System.Guid documentId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetTasks", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetTasksResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetTasksExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.TaskInfo[]> RemoteGetTasksAsync(System.Guid remoteQmsId, System.Guid remoteQdsId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetDocumentTask", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetDocumentTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RemoteGetDocumentTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DocumentTask> RemoteGetDocumentTaskAsync(System.Guid remoteQmsId, System.Guid taskId, QMS.DocumentTaskScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ImportDocumentTask", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/ImportDocumentTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ImportDocumentTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ImportDocumentTaskAsync(System.Guid remoteQmsId, System.Guid remoteDocumentTaskId, System.Guid destinationQdsId, QMS.DocumentNode destinationDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ImportAllDocumentTasksForQds", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/ImportAllDocumentTasksForQdsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ImportAllDocumentTasksForQdsExceptionF" +
            "ault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ImportAllDocumentTasksForQdsAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, System.Guid destinationQdsId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/InitiateUploadExtensionObject", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/InitiateUploadExtensionObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/InitiateUploadExtensionObjectExceptio" +
            "nFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.ExtensionUploadHandle> InitiateUploadExtensionObjectAsync(System.Guid qvsId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/WriteExtensionObject", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/WriteExtensionObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/WriteExtensionObjectExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.ExtensionUploadHandle> WriteExtensionObjectAsync(QMS.ExtensionUploadHandle handle, byte[] chunk);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/CloseAndInstallExtensionObject", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/CloseAndInstallExtensionObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/CloseAndInstallExtensionObjectExceptionF" +
            "ault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.QVSMessage[]> CloseAndInstallExtensionObjectAsync(QMS.ExtensionUploadHandle handle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ShutdownDistributionService", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/ShutdownDistributionServiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ShutdownDistributionServiceExceptionFau" +
            "lt", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ShutdownDistributionServiceAsync(System.Guid qdsID, System.Guid nodeID, string address);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQMSVersion", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQMSVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQMSVersionExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.QMSVersion> GetQMSVersionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/IsQdsLoadbalancerConfigured", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/IsQdsLoadbalancerConfiguredResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/IsQdsLoadbalancerConfiguredException" +
            "Fault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> IsQdsLoadbalancerConfiguredAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/HasAnyDistributionGroups", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/HasAnyDistributionGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/HasAnyDistributionGroupsExceptionFa" +
            "ult", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> HasAnyDistributionGroupsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/QdsLoadBalancerConfigHasErrors", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/QdsLoadBalancerConfigHasErrorsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/QdsLoadBalancerConfigHasErrorsExcepti" +
            "onFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> QdsLoadBalancerConfigHasErrorsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetAllDistributionGroups", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetAllDistributionGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetAllDistributionGroupsExceptionFa" +
            "ult", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string[]> GetAllDistributionGroupsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDistributionGroups", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDistributionGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDistributionGroupsExceptionFault" +
            "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string[]> GetDistributionGroupsAsync(System.Guid qdsId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDistributionGroupsDefinition", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDistributionGroupsDefinitionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDistributionGroupsDefinitionExc" +
            "eptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DistributionConfigValues[]> GetDistributionGroupsDefinitionAsync(System.Guid qdsId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTemplateFolderId", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTemplateFolderIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTemplateFolderIdExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Guid[]> GetTemplateFolderIdAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetAllMissingDistributionGroups", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetAllMissingDistributionGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetAllMissingDistributionGroupsEx" +
            "ceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string[]> GetAllMissingDistributionGroupsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVPRAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVPRAPISettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVPRAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.QVPRAPISettings> GetQVPRAPISettingsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SetQVPRAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/SetQVPRAPISettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SetQVPRAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string> SetQVPRAPISettingsAsync(QMS.QVPRAPISettings qvprSettings, bool doMigrate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDSCAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDSCAPISettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDSCAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DirectoryServiceConnectorAPISettings> GetDSCAPISettingsAsync(System.Guid dscID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SetDSCAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/SetDSCAPISettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SetDSCAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SetDSCAPISettingsAsync(QMS.DirectoryServiceConnectorAPISettings dscSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDSPAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDSPAPISettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDSPAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DSPSettings> GetDSPAPISettingsAsync(System.Guid dscID, QMS.DSPType dspType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SetDSPAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/SetDSPAPISettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SetDSPAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SetDSPAPISettingsAsync(QMS.DSPSettings dspSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/UpdateServices", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/UpdateServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/UpdateServicesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.ServiceUpdateStatus> UpdateServicesAsync(System.Collections.Generic.Dictionary<System.Guid, System.Uri> serviceURLs, QMS.ServiceTypes serviceType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVWSSetting", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVWSSettingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVWSSettingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.QVWSSettings> GetQVWSSettingAsync(System.Guid qvwsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SetQVWSSetting", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/SetQVWSSettingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SetQVWSSettingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SetQVWSSettingAsync(System.Guid qvwsID, QMS.QVWSSettings qvwsSetting);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveLicense", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string> SaveLicenseAsync(QMS.License license, System.Guid serviceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetLicense", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.License> GetLicenseAsync(QMS.LicenseType licenseType, System.Guid serviceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ClearLicense", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/ClearLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ClearLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ClearLicenseAsync(QMS.LicenseType licenseType, System.Guid serviceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/UpdateLicense", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/UpdateLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/UpdateLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task UpdateLicenseAsync(QMS.LicenseType licenseType, System.Guid serviceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ValidateLicense", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/ValidateLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ValidateLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ValidateLicenseAsync(QMS.License license);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ServiceHasValidLicense", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/ServiceHasValidLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ServiceHasValidLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> ServiceHasValidLicenseAsync(QMS.LicenseType licenseType, System.Guid serviceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVSSettings", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVSSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQVSSettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.QVSSettings> GetQVSSettingsAsync(System.Guid qvsID, QMS.QVSSettingsScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveQVSSettings", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveQVSSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveQVSSettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SaveQVSSettingsAsync(QMS.QVSSettings qvsSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetServices", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetServicesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.ServiceInfo[]> GetServicesAsync(QMS.ServiceTypes serviceTypes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetReloadEngineServices", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetReloadEngineServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetReloadEngineServicesExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.ServiceInfo[]> GetReloadEngineServicesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ClearQVSCache", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/ClearQVSCacheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/ClearQVSCacheExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ClearQVSCacheAsync(QMS.QVSCacheObjects objects);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQDSSettings", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQDSSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetQDSSettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.QDSSettings> GetQDSSettingsAsync(System.Guid qdsID, QMS.QDSSettingsScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveQDSSettings", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveQDSSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveQDSSettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string> SaveQDSSettingsAsync(QMS.QDSSettings qdsSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SendDistributionServiceWorkorder", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/SendDistributionServiceWorkorderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SendDistributionServiceWorkorderExcep" +
            "tionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SendDistributionServiceWorkorderAsync(System.Guid qdsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/IsPublisherQDS", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/IsPublisherQDSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/IsPublisherQDSExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> IsPublisherQDSAsync(System.Guid qdsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDocumentFolder", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDocumentFolderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDocumentFolderExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DocumentFolder> GetDocumentFolderAsync(System.Guid id, QMS.DocumentFolderScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetUserDocumentFolders", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetUserDocumentFoldersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetUserDocumentFoldersExceptionFault" +
            "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DocumentFolder[]> GetUserDocumentFoldersAsync(System.Guid qvsID, QMS.DocumentFolderScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSourceDocumentFolders", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSourceDocumentFoldersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSourceDocumentFoldersExceptionFa" +
            "ult", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DocumentFolder[]> GetSourceDocumentFoldersAsync(System.Guid qdsID, QMS.DocumentFolderScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSourceDocuments", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSourceDocumentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSourceDocumentsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DocumentNode[]> GetSourceDocumentsAsync(System.Guid qdsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSourceDocumentNodes", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSourceDocumentNodesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSourceDocumentNodesExceptionFault" +
            "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DocumentNode[]> GetSourceDocumentNodesAsync(System.Guid qdsID, System.Guid folderID, string relativePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetUserDocuments", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetUserDocumentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetUserDocumentsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DocumentNode[]> GetUserDocumentsAsync(System.Guid qvsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetUserDocumentNodes", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetUserDocumentNodesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetUserDocumentNodesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DocumentNode[]> GetUserDocumentNodesAsync(System.Guid qvsID, System.Guid folderID, string relativePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveDocumentTask", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveDocumentTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveDocumentTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SaveDocumentTaskAsync(QMS.DocumentTask documentTask);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTasks", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTasksResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTasksExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.TaskInfo[]> GetTasksAsync(System.Guid qdsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTask", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.TaskInfo> GetTaskAsync(System.Guid taskID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/FindTask", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/FindTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/FindTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.TaskInfo> FindTaskAsync(System.Guid qdsId, QMS.TaskType taskType, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/FindEDX", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/FindEDXResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/FindEDXExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.TaskInfo[]> FindEDXAsync(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTasksForDocument", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTasksForDocumentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTasksForDocumentExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.TaskInfo[]> GetTasksForDocumentAsync(System.Guid documentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDocumentTask", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDocumentTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDocumentTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.DocumentTask> GetDocumentTaskAsync(System.Guid documentTaskID, QMS.DocumentTaskScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/DeleteTask", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/DeleteTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/DeleteTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> DeleteTaskAsync(System.Guid taskID, QMS.TaskType taskType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RunTask", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/RunTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RunTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task RunTaskAsync(System.Guid taskID);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/AbortTask", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/AbortTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/AbortTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task AbortTaskAsync(System.Guid taskID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetCategories", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetCategoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetCategoriesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.Category[]> GetCategoriesAsync(QMS.CategoriesScope scope);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetAlertText", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetAlertTextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetAlertTextExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string> GetAlertTextAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetServiceStatuses", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetServiceStatusesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetServiceStatusesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.ServiceStatus[]> GetServiceStatusesAsync(System.Guid[] serviceIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/Ping", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/PingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/PingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task PingAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTaskStatusNodes", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTaskStatusNodesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTaskStatusNodesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.TaskStatusNode[]> GetTaskStatusNodesAsync(QMS.TaskStatusNodeRequest[] taskStatusNodeRequests, QMS.TaskStatusFilter filter, QMS.TaskStatusScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTaskStatuses", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTaskStatusesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTaskStatusesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.TaskStatus[]> GetTaskStatusesAsync(QMS.TaskStatusFilter filter, QMS.TaskStatusScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTaskStatus", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTaskStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTaskStatusExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.TaskStatus> GetTaskStatusAsync(System.Guid taskID, QMS.TaskStatusScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTimeLimitedServiceKey", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTimeLimitedServiceKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetTimeLimitedServiceKeyExceptionFault" +
            "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string> GetTimeLimitedServiceKeyAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSectionAccessTables", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSectionAccessTablesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSectionAccessTablesExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.SectionAccessTable[]> GetSectionAccessTablesAsync(QMS.SectionAccessScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSectionAccessTable", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSectionAccessTableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSectionAccessTableExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.SectionAccessTable> GetSectionAccessTableAsync(System.Guid tableId, QMS.SectionAccessScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSectionAccessTableByName", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSectionAccessTableByNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetSectionAccessTableByNameException" +
            "Fault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.SectionAccessTable> GetSectionAccessTableByNameAsync(string tableName, QMS.SectionAccessScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveSectionAccessTable", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveSectionAccessTableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/SaveSectionAccessTableExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SaveSectionAccessTableAsync(QMS.SectionAccessTable table);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/DeleteSectionAccessTable", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/DeleteSectionAccessTableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/DeleteSectionAccessTableExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task DeleteSectionAccessTableAsync(System.Guid tableId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/TriggerEDXTask", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/TriggerEDXTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/TriggerEDXTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.TriggerEDXTaskResult> TriggerEDXTaskAsync(System.Guid qdsID, string taskNameOrID, string password, string variableName, string[] variableValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetEDXTaskStatus", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetEDXTaskStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetEDXTaskStatusExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.EDXStatus> GetEDXTaskStatusAsync(System.Guid qdsID, System.Guid executionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RestartQDS", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/RestartQDSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/RestartQDSExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task RestartQDSAsync(System.Guid qdsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/QDSNeedRestart", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/QDSNeedRestartResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/QDSNeedRestartExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.QDSNeedRestartResponse2> QDSNeedRestartAsync(QMS.QDSNeedRestartRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/CreateSession", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/CreateSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/CreateSessionExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.QDSDocumentSession> CreateSessionAsync(QMS.QDSDocumentSessionConfiguration configuration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/CloseSession", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/CloseSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/CloseSessionExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task CloseSessionAsync(QMS.QDSDocumentSession session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/AddSelections", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/AddSelectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/AddSelectionsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.FieldContent[]> AddSelectionsAsync(QMS.QDSDocumentSession session, QMS.FieldContent[] fieldContents, bool lockSelection, bool toggleSelect, bool returnSelectedList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetFieldContentList", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetFieldContentListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetFieldContentListExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.FieldContent[]> GetFieldContentListAsync(QMS.QDSDocumentSession session, string forFieldName, QMS.FieldContentType fieldContentType, int index, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetFieldList", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetFieldListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetFieldListExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMS.Field[]> GetFieldListAsync(QMS.QDSDocumentSession session);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDocumentBookmarkNames", ReplyAction="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDocumentBookmarkNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/2/IQMS2/GetDocumentBookmarkNamesExceptionFault" +
            "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string[]> GetDocumentBookmarkNamesAsync(QMS.QDSDocumentSession session);
    }
}
