namespace QMS {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.qliktech.com/QMS/12/3/", ConfigurationName="QMS.IQMS3")]
public interface IQMS3
{
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVSPerformanceData", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVSPerformanceDataResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVSPerformanceDataExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetQVSPerformanceDataAsync(System.Guid qvsID, QueryTarget target);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVSUtilizationData", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVSUtilizationDataResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVSUtilizationDataExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetQVSUtilizationDataAsync(System.Guid qvsID, QueryTarget target);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVSDocumentsPerUser", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVSDocumentsPerUserResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVSDocumentsPerUserExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, int>> GetQVSDocumentsPerUserAsync(System.Guid qvsID, QueryTarget target);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVSDocumentsAndUsers", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVSDocumentsAndUsersResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVSDocumentsAndUsersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string[]>> GetQVSDocumentsAndUsersAsync(System.Guid qvsID, QueryTarget target);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetServerObjectMetaDataForUser", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetServerObjectMetaDataForUserResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetServerObjectMetaDataForUserExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<ServerObjectMetaData[]> GetServerObjectMetaDataForUserAsync(System.Guid qvsID, string user);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetServerObjects", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetServerObjectsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetServerObjectsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<ServerObject[]> GetServerObjectsAsync(System.Guid qvsID, string documentName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/DeleteServerObject", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/DeleteServerObjectResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/DeleteServerObjectExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task DeleteServerObjectAsync(System.Guid qvsID, string documentName, string id);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/TakeServerObject", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/TakeServerObjectResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/TakeServerObjectExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task TakeServerObjectAsync(System.Guid qvsID, string documentName, string id, string owner);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/LookupNames", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/LookupNamesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/LookupNamesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DirectoryServiceObject[]> LookupNamesAsync(System.Guid dscID, string[] names);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDSResources", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDSResourcesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDSResourcesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DSResource[]> GetDSResourcesAsync(System.Guid dscID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ResolveUserGroups", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/ResolveUserGroupsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ResolveUserGroupsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<string[]> ResolveUserGroupsAsync(System.Guid dscID, string user);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetAvailableDSProviders", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetAvailableDSProvidersResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetAvailableDSProvidersExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DSProvider[]> GetAvailableDSProvidersAsync(System.Guid dscID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetAvailableDirectories", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetAvailableDirectoriesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetAvailableDirectoriesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<string[]> GetAvailableDirectoriesAsync(System.Guid dscID, string type);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SetQVWSAuthentication", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SetQVWSAuthenticationResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SetQVWSAuthenticationExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task SetQVWSAuthenticationAsync(System.Guid qvwsID, QVWSAuthentication authenticationType);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVWSAuthentication", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVWSAuthenticationResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVWSAuthenticationExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<QVWSAuthentication> GetQVWSAuthenticationAsync(System.Guid qvwsID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SelectServer", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SelectServerResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SelectServerExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<System.Uri> SelectServerAsync(System.Guid qvwsID, string document);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SelectServerEx", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SelectServerExResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SelectServerExExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<System.Uri> SelectServerExAsync(System.Guid qvwsID, string document);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetServices", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetServicesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetServicesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<ServiceInfo[]> RemoteGetServicesAsync(System.Guid remoteQmsId, ServiceTypes serviceTypes);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetSourceDocumentFolders", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetSourceDocumentFoldersResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetSourceDocumentFoldersExceptionFau" +
        "lt", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DocumentFolder[]> RemoteGetSourceDocumentFoldersAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, DocumentFolderScope scope);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetSourceDocumentNodes", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetSourceDocumentNodesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetSourceDocumentNodesExceptionFaul" +
        "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DocumentNode[]> RemoteGetSourceDocumentNodesAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, System.Guid folderId, string relativePath);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetTaskListForDocID", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetTaskListForDocIDResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetTaskListForDocIDExceptionFault" +
        "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<TaskInfo[]> RemoteGetTaskListForDocIDAsync(System.Guid remoteQmsId, System.Guid documentId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetTasks", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetTasksResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetTasksExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<TaskInfo[]> RemoteGetTasksAsync(System.Guid remoteQmsId, System.Guid remoteQdsId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetDocumentTask", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetDocumentTaskResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RemoteGetDocumentTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DocumentTask> RemoteGetDocumentTaskAsync(System.Guid remoteQmsId, System.Guid taskId, DocumentTaskScope scope);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ImportDocumentTask", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/ImportDocumentTaskResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ImportDocumentTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task ImportDocumentTaskAsync(System.Guid remoteQmsId, System.Guid remoteDocumentTaskId, System.Guid destinationQdsId, DocumentNode destinationDocument);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ImportAllDocumentTasksForQds", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/ImportAllDocumentTasksForQdsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ImportAllDocumentTasksForQdsExceptionF" +
        "ault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task ImportAllDocumentTasksForQdsAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, System.Guid destinationQdsId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/InitiateUploadExtensionObject", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/InitiateUploadExtensionObjectResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/InitiateUploadExtensionObjectExceptionF" +
        "ault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<ExtensionUploadHandle> InitiateUploadExtensionObjectAsync(System.Guid qvsId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/WriteExtensionObject", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/WriteExtensionObjectResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/WriteExtensionObjectExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<ExtensionUploadHandle> WriteExtensionObjectAsync(ExtensionUploadHandle handle, byte[] chunk);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/CloseAndInstallExtensionObject", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/CloseAndInstallExtensionObjectResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/CloseAndInstallExtensionObjectExceptio" +
        "nFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<QVSMessage[]> CloseAndInstallExtensionObjectAsync(ExtensionUploadHandle handle);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ShutdownDistributionService", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/ShutdownDistributionServiceResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ShutdownDistributionServiceExceptionF" +
        "ault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task ShutdownDistributionServiceAsync(System.Guid qdsID, System.Guid nodeID, string address);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQMSVersion", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQMSVersionResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQMSVersionExceptionFault", Name="Ex" +
        "ception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<QMSVersion> GetQMSVersionAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/IsQdsLoadbalancerConfigured", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/IsQdsLoadbalancerConfiguredResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/IsQdsLoadbalancerConfiguredExceptionFa" +
        "ult", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<bool> IsQdsLoadbalancerConfiguredAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/HasAnyDistributionGroups", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/HasAnyDistributionGroupsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/HasAnyDistributionGroupsExceptionFault" +
        "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<bool> HasAnyDistributionGroupsAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/QdsLoadBalancerConfigHasErrors", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/QdsLoadBalancerConfigHasErrorsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/QdsLoadBalancerConfigHasErrorsExceptio" +
        "nFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<bool> QdsLoadBalancerConfigHasErrorsAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetAllDistributionGroups", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetAllDistributionGroupsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetAllDistributionGroupsExceptionFault" +
        "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<string[]> GetAllDistributionGroupsAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDistributionGroups", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDistributionGroupsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDistributionGroupsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<string[]> GetDistributionGroupsAsync(System.Guid qdsId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDistributionGroupsDefinition", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDistributionGroupsDefinitionResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDistributionGroupsDefinitionExcepti" +
        "onFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DistributionConfigValues[]> GetDistributionGroupsDefinitionAsync(System.Guid qdsId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTemplateFolderId", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTemplateFolderIdResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTemplateFolderIdExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<System.Guid[]> GetTemplateFolderIdAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetAllMissingDistributionGroups", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetAllMissingDistributionGroupsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetAllMissingDistributionGroupsExcepti" +
        "onFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<string[]> GetAllMissingDistributionGroupsAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVPRAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVPRAPISettingsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVPRAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<QVPRAPISettings> GetQVPRAPISettingsAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SetQVPRAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SetQVPRAPISettingsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SetQVPRAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<string> SetQVPRAPISettingsAsync(QVPRAPISettings qvprSettings, bool doMigrate);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDSCAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDSCAPISettingsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDSCAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DirectoryServiceConnectorAPISettings> GetDSCAPISettingsAsync(System.Guid dscID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SetDSCAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SetDSCAPISettingsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SetDSCAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task SetDSCAPISettingsAsync(DirectoryServiceConnectorAPISettings dscSettings);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDSPAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDSPAPISettingsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDSPAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DSPSettings> GetDSPAPISettingsAsync(System.Guid dscID, DSPType dspType);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SetDSPAPISettings", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SetDSPAPISettingsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SetDSPAPISettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task SetDSPAPISettingsAsync(DSPSettings dspSettings);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/UpdateServices", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/UpdateServicesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/UpdateServicesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<ServiceUpdateStatus> UpdateServicesAsync(System.Collections.Generic.Dictionary<System.Guid, System.Uri> serviceURLs, ServiceTypes serviceType);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVWSSetting", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVWSSettingResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVWSSettingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<QVWSSettings> GetQVWSSettingAsync(System.Guid qvwsID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SetQVWSSetting", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SetQVWSSettingResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SetQVWSSettingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task SetQVWSSettingAsync(System.Guid qvwsID, QVWSSettings qvwsSetting);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SetDocumentFolderAdministrator", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SetDocumentFolderAdministratorResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SetDocumentFolderAdministratorExcepti" +
        "onFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task SetDocumentFolderAdministratorAsync(System.Guid folderID, string userName, ePermissionObjectType folderType);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SetDocumentFolderAdministratorForEmail", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SetDocumentFolderAdministratorForEmailResponse" +
        "")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SetDocumentFolderAdministratorFo" +
        "rEmailExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task SetDocumentFolderAdministratorForEmailAsync(System.Guid folderID, string userName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/DeleteDocumentAdministrators", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/DeleteDocumentAdministratorsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/DeleteDocumentAdministratorsExceptio" +
        "nFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task DeleteDocumentAdministratorsAsync(System.Guid folderID, string[] userNames);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDocumentFolderAdministrators", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDocumentFolderAdministratorsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDocumentFolderAdministratorsExc" +
        "eptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<string[]> GetDocumentFolderAdministratorsAsync(System.Guid folderID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/IsUserDocumentFolderAdministrator", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/IsUserDocumentFolderAdministratorResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/IsUserDocumentFolderAdministratorEx" +
        "ceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<bool> IsUserDocumentFolderAdministratorAsync(string user);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/IsDocumentFolderAdministrator", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/IsDocumentFolderAdministratorResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/IsDocumentFolderAdministratorExcep" +
        "tionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<bool> IsDocumentFolderAdministratorAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/IsDocumentFolderAdministratorForType", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/IsDocumentFolderAdministratorForTypeResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/IsDocumentFolderAdministratorForTyp" +
        "eExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<bool> IsDocumentFolderAdministratorForTypeAsync(ePermissionObjectType objectType);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/IsDocumentFolderAdministratorForFolder", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/IsDocumentFolderAdministratorForFolderResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/IsDocumentFolderAdministratorForFol" +
        "derExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<bool> IsDocumentFolderAdministratorForFolderAsync(System.Guid folderID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/IsUserDocumentFolderAdministratorForFolder", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/IsUserDocumentFolderAdministratorForFolderRespons" +
        "e")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/IsUserDocumentFolderAdministra" +
        "torForFolderExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<bool> IsUserDocumentFolderAdministratorForFolderAsync(string userName, System.Guid folderID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/UpdateDocumentAdministratorEmail", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/UpdateDocumentAdministratorEmailResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/UpdateDocumentAdministratorEmailEx" +
        "ceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task UpdateDocumentAdministratorEmailAsync(System.Guid qdsID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveLicense", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveLicenseResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveLicenseExceptionFault", Name="" +
        "Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<string> SaveLicenseAsync(License license, System.Guid serviceID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetLicense", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetLicenseResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetLicenseExceptionFault", Name="Ex" +
        "ception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<License> GetLicenseAsync(LicenseType licenseType, System.Guid serviceID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ClearLicense", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/ClearLicenseResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ClearLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task ClearLicenseAsync(LicenseType licenseType, System.Guid serviceID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/UpdateLicense", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/UpdateLicenseResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/UpdateLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task UpdateLicenseAsync(LicenseType licenseType, System.Guid serviceID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ValidateLicense", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/ValidateLicenseResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ValidateLicenseExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task ValidateLicenseAsync(License license);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ServiceHasValidLicense", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/ServiceHasValidLicenseResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ServiceHasValidLicenseExceptionFaul" +
        "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<bool> ServiceHasValidLicenseAsync(LicenseType licenseType, System.Guid serviceID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVSSettings", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVSSettingsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQVSSettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<QVSSettings> GetQVSSettingsAsync(System.Guid qvsID, QVSSettingsScope scope);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveQVSSettings", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveQVSSettingsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveQVSSettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task SaveQVSSettingsAsync(QVSSettings qvsSettings);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetServices", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetServicesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetServicesExceptionFault", Name="" +
        "Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<ServiceInfo[]> GetServicesAsync(ServiceTypes serviceTypes);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetReloadEngineServices", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetReloadEngineServicesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetReloadEngineServicesExceptionFa" +
        "ult", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<ServiceInfo[]> GetReloadEngineServicesAsync();

    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ClearQVSCache", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/ClearQVSCacheResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ClearQVSCacheExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task ClearQVSCacheAsync(QVSCacheObjects objects);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQDSSettings", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQDSSettingsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetQDSSettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<QDSSettings> GetQDSSettingsAsync(System.Guid qdsID, QDSSettingsScope scope);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveQDSSettings", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveQDSSettingsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveQDSSettingsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<string> SaveQDSSettingsAsync(QDSSettings qdsSettings);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SendDistributionServiceWorkorder", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SendDistributionServiceWorkorderResponse" +
        "")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SendDistributionServiceWorkord" +
        "erExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task SendDistributionServiceWorkorderAsync(System.Guid qdsID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/IsPublisherQDS", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/IsPublisherQDSResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/IsPublisherQDSExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<bool> IsPublisherQDSAsync(System.Guid qdsID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDocumentFolder", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDocumentFolderResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDocumentFolderExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DocumentFolder> GetDocumentFolderAsync(System.Guid id, DocumentFolderScope scope);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetUserDocumentFolders", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetUserDocumentFoldersResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetUserDocumentFoldersExceptionFau" +
        "lt", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DocumentFolder[]> GetUserDocumentFoldersAsync(System.Guid qvsID, DocumentFolderScope scope);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSourceDocumentFolders", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSourceDocumentFoldersResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSourceDocumentFoldersExceptionF" +
        "ault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DocumentFolder[]> GetSourceDocumentFoldersAsync(System.Guid qdsID, DocumentFolderScope scope);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSourceDocuments", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSourceDocumentsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSourceDocumentsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DocumentNode[]> GetSourceDocumentsAsync(System.Guid qdsID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSourceDocumentNodes", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSourceDocumentNodesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSourceDocumentNodesExceptionFau" +
        "lt", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DocumentNode[]> GetSourceDocumentNodesAsync(System.Guid qdsID, System.Guid folderID, string relativePath);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetUserDocuments", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetUserDocumentsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetUserDocumentsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DocumentNode[]> GetUserDocumentsAsync(System.Guid qvsID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetUserDocumentNodes", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetUserDocumentNodesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetUserDocumentNodesExceptionFault" +
        "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DocumentNode[]> GetUserDocumentNodesAsync(System.Guid qvsID, System.Guid folderID, string relativePath);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveDocumentTask", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveDocumentTaskResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveDocumentTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task SaveDocumentTaskAsync(DocumentTask documentTask);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTasks", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTasksResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTasksExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<TaskInfo[]> GetTasksAsync(System.Guid qdsID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTask", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTaskResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<TaskInfo> GetTaskAsync(System.Guid taskID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/FindTask", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/FindTaskResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/FindTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<TaskInfo> FindTaskAsync(System.Guid qdsId, TaskType taskType, string name);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/FindEDX", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/FindEDXResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/FindEDXExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<TaskInfo[]> FindEDXAsync(string name);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTasksForDocument", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTasksForDocumentResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTasksForDocumentExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<TaskInfo[]> GetTasksForDocumentAsync(System.Guid documentID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDocumentTask", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDocumentTaskResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDocumentTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DocumentTask> GetDocumentTaskAsync(System.Guid documentTaskID, DocumentTaskScope scope);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/DeleteTask", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/DeleteTaskResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/DeleteTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<bool> DeleteTaskAsync(System.Guid taskID, TaskType taskType);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RunTask", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/RunTaskResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RunTaskExceptionFault", Name="Exc" +
        "eption", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task RunTaskAsync(System.Guid taskID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/AbortTask", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/AbortTaskResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/AbortTaskExceptionFault", Name="Ex" +
        "ception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task AbortTaskAsync(System.Guid taskID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetCategories", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetCategoriesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetCategoriesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<Category[]> GetCategoriesAsync(CategoriesScope scope);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetAlertText", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetAlertTextResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetAlertTextExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<string> GetAlertTextAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetServiceStatuses", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetServiceStatusesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetServiceStatusesExceptionFault" +
        "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<ServiceStatus[]> GetServiceStatusesAsync(System.Guid[] serviceIDs);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/Ping", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/PingResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/PingExceptionFault", Name="Except" +
        "ion", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task PingAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTaskStatusNodes", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTaskStatusNodesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTaskStatusNodesExceptionFault"+
        "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<TaskStatusNode[]> GetTaskStatusNodesAsync(TaskStatusNodeRequest[] taskStatusNodeRequests, TaskStatusFilter filter, TaskStatusScope scope);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTaskStatuses", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTaskStatusesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTaskStatusesExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<TaskStatus[]> GetTaskStatusesAsync(TaskStatusFilter filter, TaskStatusScope scope);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTaskStatus", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTaskStatusResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTaskStatusExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<TaskStatus> GetTaskStatusAsync(System.Guid taskID, TaskStatusScope scope);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTimeLimitedServiceKey", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTimeLimitedServiceKeyResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetTimeLimitedServiceKeyException" +
        "Fault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<string> GetTimeLimitedServiceKeyAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSectionAccessTables", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSectionAccessTablesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSectionAccessTablesExceptionFa" +
        "ult", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<SectionAccessTable[]> GetSectionAccessTablesAsync(SectionAccessScope scope);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSectionAccessTable", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSectionAccessTableResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSectionAccessTableExceptionFau" +
        "lt", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<SectionAccessTable> GetSectionAccessTableAsync(System.Guid tableId, SectionAccessScope scope);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSectionAccessTableByName", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSectionAccessTableByNameResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetSectionAccessTableByNameExcepti" +
        "onFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<SectionAccessTable> GetSectionAccessTableByNameAsync(string tableName, SectionAccessScope scope);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveSectionAccessTable", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveSectionAccessTableResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveSectionAccessTableExceptionFau" +
        "lt", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task SaveSectionAccessTableAsync(SectionAccessTable table);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/DeleteSectionAccessTable", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/DeleteSectionAccessTableResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/DeleteSectionAccessTableExceptionF" +
        "ault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task DeleteSectionAccessTableAsync(System.Guid tableId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/TriggerEDXTask", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/TriggerEDXTaskResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/TriggerEDXTaskExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<TriggerEDXTaskResult> TriggerEDXTaskAsync(System.Guid qdsID, string taskNameOrID, string password, string variableName, string[] variableValues);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetEDXTaskStatus", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetEDXTaskStatusResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetEDXTaskStatusExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<EDXStatus> GetEDXTaskStatusAsync(System.Guid qdsID, System.Guid executionID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RestartQDS", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/RestartQDSResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RestartQDSExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task RestartQDSAsync(System.Guid qdsID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/QDSNeedRestart", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/QDSNeedRestartResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/QDSNeedRestartExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<QDSNeedRestartResponse3> QDSNeedRestartAsync(QDSNeedRestartRequest3 request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/CreateSession", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/CreateSessionResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/CreateSessionExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<QDSDocumentSession> CreateSessionAsync(QDSDocumentSessionConfiguration configuration);

    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/CloseSession", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/CloseSessionResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/CloseSessionExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task CloseSessionAsync(QDSDocumentSession session);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/AddSelections", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/AddSelectionsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/AddSelectionsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<FieldContent[]> AddSelectionsAsync(QDSDocumentSession session, FieldContent[] fieldContents, bool lockSelection, bool toggleSelect, bool returnSelectedList);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetFieldContentList", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetFieldContentListResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetFieldContentListExceptionFaul" +
        "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<FieldContent[]> GetFieldContentListAsync(QDSDocumentSession session, string forFieldName, FieldContentType fieldContentType, int index, int length);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetFieldList", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetFieldListResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetFieldListExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<Field[]> GetFieldListAsync(QDSDocumentSession session);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDocumentBookmarkNames", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDocumentBookmarkNamesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDocumentBookmarkNamesExcepti" +
        "onFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<string[]> GetDocumentBookmarkNamesAsync(QDSDocumentSession session);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ClearSelections", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/ClearSelectionsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/ClearSelectionsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task ClearSelectionsAsync(QDSDocumentSession session, string fieldName, DocumentClearOptions clearOptions);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetReports", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetReportsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetReportsExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<Report[]> GetReportsAsync(QDSDocumentSession session);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RestartQVS", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/RestartQVSResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/RestartQVSExceptionFault", Name="" +
        "Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task RestartQVSAsync(System.Guid qvsID);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/QVSNeedRestart", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/QVSNeedRestartResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/QVSNeedRestartExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<QVSNeedRestartResponse3> QVSNeedRestartAsync(QVSNeedRestartRequest3 request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDocumentMetaData", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDocumentMetaDataResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetDocumentMetaDataExceptionFault" +
        "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<DocumentMetaData> GetDocumentMetaDataAsync(DocumentNode userDocument, DocumentMetaDataScope scope);

    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveDocumentMetaData", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveDocumentMetaDataResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveDocumentMetaDataExceptionFaul" +
        "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task SaveDocumentMetaDataAsync(DocumentMetaData documentMetaData);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetCALConfiguration", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetCALConfigurationResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetCALConfigurationExceptionFault" +
        "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<CALConfiguration> GetCALConfigurationAsync(System.Guid qvsID, CALConfigurationScope scope);

    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveCALConfiguration", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveCALConfigurationResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/SaveCALConfigurationExceptionFaul" +
        "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task SaveCALConfigurationAsync(CALConfiguration calConfiguration);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetCALInfoForUser", ReplyAction="http://ws.qliktech.com/QMS/12/3/IQMS3/GetCALInfoForUserResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/QMS/12/3/IQMS3/GetCALInfoForUserExceptionFault"+
        "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
    System.Threading.Tasks.Task<UserCALs> GetCALInfoForUserAsync(System.Guid qvsID, string user);
}
}
