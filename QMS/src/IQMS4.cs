namespace QMS {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.qliktech.com/QMS/12/4/", ConfigurationName="QMS.IQMS4")]
    public interface IQMS4 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSPerformanceData", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSPerformanceDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSPerformanceDataExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetQVSPerformanceDataAsync(System.Guid qvsID, QueryTarget target);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSUtilizationData", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSUtilizationDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSUtilizationDataExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetQVSUtilizationDataAsync(System.Guid qvsID, QueryTarget target);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSDocumentsPerUser", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSDocumentsPerUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSDocumentsPerUserExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, int>> GetQVSDocumentsPerUserAsync(System.Guid qvsID, QueryTarget target);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSDocumentsAndUsers", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSDocumentsAndUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSDocumentsAndUsersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string[]>> GetQVSDocumentsAndUsersAsync(System.Guid qvsID, QueryTarget target);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetServerObjectMetaDataForUser", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetServerObjectMetaDataForUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetServerObjectMetaDataForUserExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ServerObjectMetaData[]> GetServerObjectMetaDataForUserAsync(System.Guid qvsID, string user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetServerObjects", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetServerObjectsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetServerObjectsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ServerObject[]> GetServerObjectsAsync(System.Guid qvsID, string documentName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/DeleteServerObject", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/DeleteServerObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/DeleteServerObjectExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task DeleteServerObjectAsync(System.Guid qvsID, string documentName, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/TakeServerObject", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/TakeServerObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/TakeServerObjectExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task TakeServerObjectAsync(System.Guid qvsID, string documentName, string id, string owner);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/LookupNames", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/LookupNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/LookupNamesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DirectoryServiceObject[]> LookupNamesAsync(System.Guid dscID, string[] names);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDSResources", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDSResourcesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDSResourcesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DSResource[]> GetDSResourcesAsync(System.Guid dscID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ResolveUserGroups", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/ResolveUserGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ResolveUserGroupsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string[]> ResolveUserGroupsAsync(System.Guid dscID, string user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAvailableDSProviders", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAvailableDSProvidersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAvailableDSProvidersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DSProvider[]> GetAvailableDSProvidersAsync(System.Guid dscID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAvailableDirectories", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAvailableDirectoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAvailableDirectoriesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string[]> GetAvailableDirectoriesAsync(System.Guid dscID, string type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SetQVWSAuthentication", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SetQVWSAuthenticationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SetQVWSAuthenticationExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SetQVWSAuthenticationAsync(System.Guid qvwsID, QVWSAuthentication authenticationType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVWSAuthentication", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVWSAuthenticationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVWSAuthenticationExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QVWSAuthentication> GetQVWSAuthenticationAsync(System.Guid qvwsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SelectServer", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SelectServerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SelectServerExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Uri> SelectServerAsync(System.Guid qvwsID, string document);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SelectServerEx", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SelectServerExResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SelectServerExExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Uri> SelectServerExAsync(System.Guid qvwsID, string document);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetServices", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetServicesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ServiceInfo[]> RemoteGetServicesAsync(System.Guid remoteQmsId, ServiceTypes serviceTypes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetSourceDocumentFolders", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetSourceDocumentFoldersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetSourceDocumentFoldersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentFolder[]> RemoteGetSourceDocumentFoldersAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, DocumentFolderScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetSourceDocumentNodes", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetSourceDocumentNodesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetSourceDocumentNodesExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentNode[]> RemoteGetSourceDocumentNodesAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, System.Guid folderId, string relativePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetTaskListForDocID", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetTaskListForDocIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetTaskListForDocIDExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskInfo[]> RemoteGetTaskListForDocIDAsync(System.Guid remoteQmsId, System.Guid documentId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetTasks", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetTasksResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetTasksExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskInfo[]> RemoteGetTasksAsync(System.Guid remoteQmsId, System.Guid remoteQdsId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetDocumentTask", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetDocumentTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RemoteGetDocumentTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentTask> RemoteGetDocumentTaskAsync(System.Guid remoteQmsId, System.Guid taskId, DocumentTaskScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ImportDocumentTask", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/ImportDocumentTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ImportDocumentTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ImportDocumentTaskAsync(System.Guid remoteQmsId, System.Guid remoteDocumentTaskId, System.Guid destinationQdsId, DocumentNode destinationDocument);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ImportAllDocumentTasksForQds", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/ImportAllDocumentTasksForQdsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ImportAllDocumentTasksForQdsExceptionFau" +
            "lt", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ImportAllDocumentTasksForQdsAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, System.Guid destinationQdsId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/InitiateUploadExtensionObject", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/InitiateUploadExtensionObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/InitiateUploadExtensionObjectExceptionF" +
            "ault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ExtensionUploadHandle> InitiateUploadExtensionObjectAsync(System.Guid qvsId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/WriteExtensionObject", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/WriteExtensionObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/WriteExtensionObjectExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ExtensionUploadHandle> WriteExtensionObjectAsync(ExtensionUploadHandle handle, byte[] chunk);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/CloseAndInstallExtensionObject", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/CloseAndInstallExtensionObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/CloseAndInstallExtensionObjectExceptionFa" +
            "ult", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QVSMessage[]> CloseAndInstallExtensionObjectAsync(ExtensionUploadHandle handle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ShutdownDistributionService", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/ShutdownDistributionServiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ShutdownDistributionServiceExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ShutdownDistributionServiceAsync(System.Guid qdsID, System.Guid nodeID, string address);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQMSVersion", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQMSVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQMSVersionExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QMSVersion> GetQMSVersionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/IsQdsLoadbalancerConfigured", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/IsQdsLoadbalancerConfiguredResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/IsQdsLoadbalancerConfiguredExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> IsQdsLoadbalancerConfiguredAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/HasAnyDistributionGroups", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/HasAnyDistributionGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/HasAnyDistributionGroupsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> HasAnyDistributionGroupsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/QdsLoadBalancerConfigHasErrors", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/QdsLoadBalancerConfigHasErrorsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/QdsLoadBalancerConfigHasErrorsExceptio" +
            "nFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> QdsLoadBalancerConfigHasErrorsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAllDistributionGroups", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAllDistributionGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAllDistributionGroupsExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string[]> GetAllDistributionGroupsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDistributionGroups", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDistributionGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDistributionGroupsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string[]> GetDistributionGroupsAsync(System.Guid qdsId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDistributionGroupsDefinition", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDistributionGroupsDefinitionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDistributionGroupsDefinitionExceptio" +
            "nFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DistributionConfigValues[]> GetDistributionGroupsDefinitionAsync(System.Guid qdsId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTemplateFolderId", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTemplateFolderIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTemplateFolderIdExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<System.Guid[]> GetTemplateFolderIdAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAllMissingDistributionGroups", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAllMissingDistributionGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAllMissingDistributionGroupsExcepti" +
            "onFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string[]> GetAllMissingDistributionGroupsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVPRAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVPRAPISettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVPRAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QVPRAPISettings> GetQVPRAPISettingsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SetQVPRAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SetQVPRAPISettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SetQVPRAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string> SetQVPRAPISettingsAsync(QVPRAPISettings qvprSettings, bool doMigrate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDSCAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDSCAPISettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDSCAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DirectoryServiceConnectorAPISettings> GetDSCAPISettingsAsync(System.Guid dscID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SetDSCAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SetDSCAPISettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SetDSCAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SetDSCAPISettingsAsync(DirectoryServiceConnectorAPISettings dscSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDSPAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDSPAPISettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDSPAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DSPSettings> GetDSPAPISettingsAsync(System.Guid dscID, DSPType dspType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SetDSPAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SetDSPAPISettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SetDSPAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SetDSPAPISettingsAsync(DSPSettings dspSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/UpdateServices", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/UpdateServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/UpdateServicesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ServiceUpdateStatus> UpdateServicesAsync(System.Collections.Generic.Dictionary<System.Guid, System.Uri> serviceURLs, ServiceTypes serviceType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVWSSetting", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVWSSettingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVWSSettingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QVWSSettings> GetQVWSSettingAsync(System.Guid qvwsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SetQVWSSetting", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SetQVWSSettingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SetQVWSSettingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SetQVWSSettingAsync(System.Guid qvwsID, QVWSSettings qvwsSetting);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SetDocumentFolderAdministrator", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SetDocumentFolderAdministratorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SetDocumentFolderAdministratorExceptio" +
            "nFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SetDocumentFolderAdministratorAsync(System.Guid folderID, string userName, ePermissionObjectType folderType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SetDocumentFolderAdministratorForEmail", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SetDocumentFolderAdministratorForEmailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SetDocumentFolderAdministratorForEmail" +
            "ExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SetDocumentFolderAdministratorForEmailAsync(System.Guid folderID, string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/DeleteDocumentAdministrators", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/DeleteDocumentAdministratorsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/DeleteDocumentAdministratorsExceptionFa" +
            "ult", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task DeleteDocumentAdministratorsAsync(System.Guid folderID, string[] userNames);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDocumentFolderAdministrators", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDocumentFolderAdministratorsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDocumentFolderAdministratorsException" +
            "Fault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string[]> GetDocumentFolderAdministratorsAsync(System.Guid folderID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/IsUserDocumentFolderAdministrator", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/IsUserDocumentFolderAdministratorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/IsUserDocumentFolderAdministratorExcep" +
            "tionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> IsUserDocumentFolderAdministratorAsync(string user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/IsDocumentFolderAdministrator", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/IsDocumentFolderAdministratorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/IsDocumentFolderAdministratorExceptionFa" +
            "ult", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> IsDocumentFolderAdministratorAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/IsDocumentFolderAdministratorForType", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/IsDocumentFolderAdministratorForTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/IsDocumentFolderAdministratorForTypeExc" +
            "eptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> IsDocumentFolderAdministratorForTypeAsync(ePermissionObjectType objectType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/IsDocumentFolderAdministratorForFolder", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/IsDocumentFolderAdministratorForFolderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/IsDocumentFolderAdministratorForFolderE" +
            "xceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> IsDocumentFolderAdministratorForFolderAsync(System.Guid folderID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/IsUserDocumentFolderAdministratorForFolder", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/IsUserDocumentFolderAdministratorForFolderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/IsUserDocumentFolderAdministratorForF" +
            "olderExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> IsUserDocumentFolderAdministratorForFolderAsync(string userName, System.Guid folderID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/UpdateDocumentAdministratorEmail", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/UpdateDocumentAdministratorEmailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/UpdateDocumentAdministratorEmail" +
            "ExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task UpdateDocumentAdministratorEmailAsync(System.Guid qdsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetNewLicense", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetNewLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetNewLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<LicenseDefinition> GetNewLicenseAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveNewLicense", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveNewLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveNewLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<LicenseDefinition> SaveNewLicenseAsync(License license, System.Guid serviceID, string licenseServer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAssignedUsers", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAssignedUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAssignedUsersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<Assignments> GetAssignedUsersAsync(string additionalFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SetAssignedUsers", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SetAssignedUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SetAssignedUsersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<AssignedUser[]> SetAssignedUsersAsync(AssignedUser[] assignments);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/DeleteAssignedUsers", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/DeleteAssignedUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/DeleteAssignedUsersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> DeleteAssignedUsersAsync(AssignedUserDeletion[] assignedUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetLicenseOverview", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetLicenseOverviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetLicenseOverviewExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<LicenseOverview> GetLicenseOverviewAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/CheckLicenseServerStatus", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/CheckLicenseServerStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/CheckLicenseServerStatusExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string> CheckLicenseServerStatusAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSLicenseInfo", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSLicenseInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSLicenseInfoExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<LicenseModel> GetQVSLicenseInfoAsync(System.Guid qvsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveLicense", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string> SaveLicenseAsync(License license, System.Guid serviceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetLicense", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<License> GetLicenseAsync(LicenseType licenseType, System.Guid serviceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ClearLicense", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/ClearLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ClearLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ClearLicenseAsync(LicenseType licenseType, System.Guid serviceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/UpdateLicense", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/UpdateLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/UpdateLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task UpdateLicenseAsync(LicenseType licenseType, System.Guid serviceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ValidateLicense", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/ValidateLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ValidateLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ValidateLicenseAsync(License license);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ServiceHasValidLicense", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/ServiceHasValidLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ServiceHasValidLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> ServiceHasValidLicenseAsync(LicenseType licenseType, System.Guid serviceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSSettings", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQVSSettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QVSSettings> GetQVSSettingsAsync(System.Guid qvsID, QVSSettingsScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveQVSSettings", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveQVSSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveQVSSettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SaveQVSSettingsAsync(QVSSettings qvsSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetServices", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetServicesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ServiceInfo[]> GetServicesAsync(ServiceTypes serviceTypes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetReloadEngineServices", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetReloadEngineServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetReloadEngineServicesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ServiceInfo[]> GetReloadEngineServicesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ClearQVSCache", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/ClearQVSCacheResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ClearQVSCacheExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ClearQVSCacheAsync(QVSCacheObjects objects);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQDSSettings", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQDSSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetQDSSettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QDSSettings> GetQDSSettingsAsync(System.Guid qdsID, QDSSettingsScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveQDSSettings", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveQDSSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveQDSSettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string> SaveQDSSettingsAsync(QDSSettings qdsSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SendDistributionServiceWorkorder", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SendDistributionServiceWorkorderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SendDistributionServiceWorkorderExcep" +
            "tionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SendDistributionServiceWorkorderAsync(System.Guid qdsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/IsPublisherQDS", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/IsPublisherQDSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/IsPublisherQDSExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> IsPublisherQDSAsync(System.Guid qdsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDocumentFolder", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDocumentFolderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDocumentFolderExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentFolder> GetDocumentFolderAsync(System.Guid id, DocumentFolderScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetUserDocumentFolders", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetUserDocumentFoldersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetUserDocumentFoldersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentFolder[]> GetUserDocumentFoldersAsync(System.Guid qvsID, DocumentFolderScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSourceDocumentFolders", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSourceDocumentFoldersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSourceDocumentFoldersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentFolder[]> GetSourceDocumentFoldersAsync(System.Guid qdsID, DocumentFolderScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSourceDocuments", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSourceDocumentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSourceDocumentsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentNode[]> GetSourceDocumentsAsync(System.Guid qdsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSourceDocumentNodes", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSourceDocumentNodesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSourceDocumentNodesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentNode[]> GetSourceDocumentNodesAsync(System.Guid qdsID, System.Guid folderID, string relativePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetUserDocuments", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetUserDocumentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetUserDocumentsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentNode[]> GetUserDocumentsAsync(System.Guid qvsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetUserDocumentNodes", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetUserDocumentNodesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetUserDocumentNodesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentNode[]> GetUserDocumentNodesAsync(System.Guid qvsID, System.Guid folderID, string relativePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveDocumentTask", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveDocumentTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveDocumentTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SaveDocumentTaskAsync(DocumentTask documentTask);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTasks", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTasksResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTasksExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskInfo[]> GetTasksAsync(System.Guid qdsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTask", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskInfo> GetTaskAsync(System.Guid taskID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/FindTask", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/FindTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/FindTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskInfo> FindTaskAsync(System.Guid qdsId, TaskType taskType, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/FindEDX", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/FindEDXResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/FindEDXExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskInfo[]> FindEDXAsync(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTasksForDocument", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTasksForDocumentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTasksForDocumentExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskInfo[]> GetTasksForDocumentAsync(System.Guid documentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDocumentTask", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDocumentTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDocumentTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentTask> GetDocumentTaskAsync(System.Guid documentTaskID, DocumentTaskScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/DeleteTask", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/DeleteTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/DeleteTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<bool> DeleteTaskAsync(System.Guid taskID, TaskType taskType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RunTask", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/RunTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RunTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task RunTaskAsync(System.Guid taskID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/AbortTask", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/AbortTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/AbortTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task AbortTaskAsync(System.Guid taskID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetCategories", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetCategoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetCategoriesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<Category[]> GetCategoriesAsync(CategoriesScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAlertText", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAlertTextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetAlertTextExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string> GetAlertTextAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetServiceStatuses", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetServiceStatusesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetServiceStatusesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<ServiceStatus[]> GetServiceStatusesAsync(System.Guid[] serviceIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/Ping", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/PingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/PingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task PingAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTaskStatusNodes", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTaskStatusNodesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTaskStatusNodesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskStatusNode[]> GetTaskStatusNodesAsync(TaskStatusNodeRequest[] taskStatusNodeRequests, TaskStatusFilter filter, TaskStatusScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTaskStatuses", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTaskStatusesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTaskStatusesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskStatus[]> GetTaskStatusesAsync(TaskStatusFilter filter, TaskStatusScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTaskStatus", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTaskStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTaskStatusExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TaskStatus> GetTaskStatusAsync(System.Guid taskID, TaskStatusScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTimeLimitedServiceKey", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTimeLimitedServiceKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetTimeLimitedServiceKeyExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string> GetTimeLimitedServiceKeyAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSectionAccessTables", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSectionAccessTablesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSectionAccessTablesExceptionFault" +
            "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<SectionAccessTable[]> GetSectionAccessTablesAsync(SectionAccessScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSectionAccessTable", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSectionAccessTableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSectionAccessTableExceptionFau" +
            "lt", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<SectionAccessTable> GetSectionAccessTableAsync(System.Guid tableId, SectionAccessScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSectionAccessTableByName", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSectionAccessTableByNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetSectionAccessTableByNameException" +
            "Fault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<SectionAccessTable> GetSectionAccessTableByNameAsync(string tableName, SectionAccessScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveSectionAccessTable", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveSectionAccessTableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveSectionAccessTableExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SaveSectionAccessTableAsync(SectionAccessTable table);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/DeleteSectionAccessTable", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/DeleteSectionAccessTableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/DeleteSectionAccessTableExceptionFa" +
            "ult", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task DeleteSectionAccessTableAsync(System.Guid tableId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/TriggerEDXTask", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/TriggerEDXTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/TriggerEDXTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<TriggerEDXTaskResult> TriggerEDXTaskAsync(System.Guid qdsID, string taskNameOrID, string password, string variableName, string[] variableValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetEDXTaskStatus", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetEDXTaskStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetEDXTaskStatusExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<EDXStatus> GetEDXTaskStatusAsync(System.Guid qdsID, System.Guid executionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RestartQDS", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/RestartQDSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RestartQDSExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task RestartQDSAsync(System.Guid qdsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/QDSNeedRestart", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/QDSNeedRestartResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/QDSNeedRestartExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QDSNeedRestartResponse4> QDSNeedRestartAsync(QDSNeedRestartRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/CreateSession", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/CreateSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/CreateSessionExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QDSDocumentSession> CreateSessionAsync(QDSDocumentSessionConfiguration configuration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/CloseSession", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/CloseSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/CloseSessionExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task CloseSessionAsync(QDSDocumentSession session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/AddSelections", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/AddSelectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/AddSelectionsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<FieldContent[]> AddSelectionsAsync(QDSDocumentSession session, FieldContent[] fieldContents, bool lockSelection, bool toggleSelect, bool returnSelectedList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetFieldContentList", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetFieldContentListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetFieldContentListExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<FieldContent[]> GetFieldContentListAsync(QDSDocumentSession session, string forFieldName, FieldContentType fieldContentType, int index, int length);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetFieldList", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetFieldListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetFieldListExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<Field[]> GetFieldListAsync(QDSDocumentSession session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDocumentBookmarkNames", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDocumentBookmarkNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDocumentBookmarkNamesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<string[]> GetDocumentBookmarkNamesAsync(QDSDocumentSession session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ClearSelections", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/ClearSelectionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/ClearSelectionsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task ClearSelectionsAsync(QDSDocumentSession session, string fieldName, DocumentClearOptions clearOptions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetReports", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetReportsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetReportsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<Report[]> GetReportsAsync(QDSDocumentSession session);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RestartQVS", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/RestartQVSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/RestartQVSExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task RestartQVSAsync(System.Guid qvsID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/QVSNeedRestart", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/QVSNeedRestartResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/QVSNeedRestartExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<QVSNeedRestartResponse4> QVSNeedRestartAsync(QVSNeedRestartRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDocumentMetaData", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDocumentMetaDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetDocumentMetaDataExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<DocumentMetaData> GetDocumentMetaDataAsync(DocumentNode userDocument, DocumentMetaDataScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveDocumentMetaData", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveDocumentMetaDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveDocumentMetaDataExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SaveDocumentMetaDataAsync(DocumentMetaData documentMetaData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetCALConfiguration", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetCALConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetCALConfigurationExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<CALConfiguration> GetCALConfigurationAsync(System.Guid qvsID, CALConfigurationScope scope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveCALConfiguration", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveCALConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/SaveCALConfigurationExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task SaveCALConfigurationAsync(CALConfiguration calConfiguration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetCALInfoForUser", ReplyAction="http://ws.qliktech.com/QMS/12/4/IQMS4/GetCALInfoForUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/4/IQMS4/GetCALInfoForUserExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Threading.Tasks.Task<UserCALs> GetCALInfoForUserAsync(System.Guid qvsID, string user);
    }
}
