using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QMS {
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class QMS3Client : System.ServiceModel.ClientBase<IQMS3>, IQMS3 {
    
    public QMS3Client() : 
            base(GetDefaultBinding(), GetDefaultEndpointAddress()) {
        this.Endpoint.Name = EndpointConfiguration.BasicHttpBinding_IQMS3.ToString();
    }

    public QMS3Client(EndpointConfiguration endpointConfiguration) :
        base(GetBindingForEndpoint(endpointConfiguration), GetEndpointAddress(endpointConfiguration))
    {
        this.Endpoint.Name = endpointConfiguration.ToString();
    }

    public QMS3Client(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
        base(GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        this.Endpoint.Name = endpointConfiguration.ToString();
    }

    public QMS3Client(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
        base(GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
        this.Endpoint.Name = endpointConfiguration.ToString();
    }
    
    public QMS3Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
        base(binding, remoteAddress) {
    }
    
    public virtual System.Threading.Tasks.Task OpenAsync() {
        return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
    }
    
    public virtual System.Threading.Tasks.Task CloseAsync() {
        return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
    }
    
    public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetQVSPerformanceDataAsync(System.Guid qvsID, QueryTarget target) {
        return base.Channel.GetQVSPerformanceDataAsync(qvsID, target);
    }
    
    public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetQVSUtilizationDataAsync(System.Guid qvsID, QueryTarget target) {
        return base.Channel.GetQVSUtilizationDataAsync(qvsID, target);
    }
    
    public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, int>> GetQVSDocumentsPerUserAsync(System.Guid qvsID, QueryTarget target) {
        return base.Channel.GetQVSDocumentsPerUserAsync(qvsID, target);
    }
    
    public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string[]>> GetQVSDocumentsAndUsersAsync(System.Guid qvsID, QueryTarget target) {
        return base.Channel.GetQVSDocumentsAndUsersAsync(qvsID, target);
    }
    
    public System.Threading.Tasks.Task<ServerObjectMetaData[]> GetServerObjectMetaDataForUserAsync(System.Guid qvsID, string user) {
        return base.Channel.GetServerObjectMetaDataForUserAsync(qvsID, user);
    }
    
    public System.Threading.Tasks.Task<ServerObject[]> GetServerObjectsAsync(System.Guid qvsID, string documentName) {
        return base.Channel.GetServerObjectsAsync(qvsID, documentName);
    }
    
    public System.Threading.Tasks.Task DeleteServerObjectAsync(System.Guid qvsID, string documentName, string id) {
        return base.Channel.DeleteServerObjectAsync(qvsID, documentName, id);
    }
    
    public System.Threading.Tasks.Task TakeServerObjectAsync(System.Guid qvsID, string documentName, string id, string owner) {
        return base.Channel.TakeServerObjectAsync(qvsID, documentName, id, owner);
    }
    
    public System.Threading.Tasks.Task<DirectoryServiceObject[]> LookupNamesAsync(System.Guid dscID, string[] names) {
        return base.Channel.LookupNamesAsync(dscID, names);
    }
    
    public System.Threading.Tasks.Task<DSResource[]> GetDSResourcesAsync(System.Guid dscID) {
        return base.Channel.GetDSResourcesAsync(dscID);
    }
    
    public System.Threading.Tasks.Task<string[]> ResolveUserGroupsAsync(System.Guid dscID, string user) {
        return base.Channel.ResolveUserGroupsAsync(dscID, user);
    }
    
    public System.Threading.Tasks.Task<DSProvider[]> GetAvailableDSProvidersAsync(System.Guid dscID) {
        return base.Channel.GetAvailableDSProvidersAsync(dscID);
    }
    
    public System.Threading.Tasks.Task<string[]> GetAvailableDirectoriesAsync(System.Guid dscID, string type) {
        return base.Channel.GetAvailableDirectoriesAsync(dscID, type);
    }
    
    public System.Threading.Tasks.Task SetQVWSAuthenticationAsync(System.Guid qvwsID, QVWSAuthentication authenticationType) {
        return base.Channel.SetQVWSAuthenticationAsync(qvwsID, authenticationType);
    }
    
    public System.Threading.Tasks.Task<QVWSAuthentication> GetQVWSAuthenticationAsync(System.Guid qvwsID) {
        return base.Channel.GetQVWSAuthenticationAsync(qvwsID);
    }
    
    public System.Threading.Tasks.Task<System.Uri> SelectServerAsync(System.Guid qvwsID, string document) {
        return base.Channel.SelectServerAsync(qvwsID, document);
    }
    
    public System.Threading.Tasks.Task<System.Uri> SelectServerExAsync(System.Guid qvwsID, string document) {
        return base.Channel.SelectServerExAsync(qvwsID, document);
    }
    
    public System.Threading.Tasks.Task<ServiceInfo[]> RemoteGetServicesAsync(System.Guid remoteQmsId, ServiceTypes serviceTypes) {
        return base.Channel.RemoteGetServicesAsync(remoteQmsId, serviceTypes);
    }
    
    public System.Threading.Tasks.Task<DocumentFolder[]> RemoteGetSourceDocumentFoldersAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, DocumentFolderScope scope) {
        return base.Channel.RemoteGetSourceDocumentFoldersAsync(remoteQmsId, remoteQdsId, scope);
    }
    
    public System.Threading.Tasks.Task<DocumentNode[]> RemoteGetSourceDocumentNodesAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, System.Guid folderId, string relativePath) {
        return base.Channel.RemoteGetSourceDocumentNodesAsync(remoteQmsId, remoteQdsId, folderId, relativePath);
    }
    
    public System.Threading.Tasks.Task<TaskInfo[]> RemoteGetTaskListForDocIDAsync(System.Guid remoteQmsId, System.Guid documentId) {
        return base.Channel.RemoteGetTaskListForDocIDAsync(remoteQmsId, documentId);
    }
    
    public System.Threading.Tasks.Task<TaskInfo[]> RemoteGetTasksAsync(System.Guid remoteQmsId, System.Guid remoteQdsId) {
        return base.Channel.RemoteGetTasksAsync(remoteQmsId, remoteQdsId);
    }
    
    public System.Threading.Tasks.Task<DocumentTask> RemoteGetDocumentTaskAsync(System.Guid remoteQmsId, System.Guid taskId, DocumentTaskScope scope) {
        return base.Channel.RemoteGetDocumentTaskAsync(remoteQmsId, taskId, scope);
    }
    
    public System.Threading.Tasks.Task ImportDocumentTaskAsync(System.Guid remoteQmsId, System.Guid remoteDocumentTaskId, System.Guid destinationQdsId, DocumentNode destinationDocument) {
        return base.Channel.ImportDocumentTaskAsync(remoteQmsId, remoteDocumentTaskId, destinationQdsId, destinationDocument);
    }
    
    public System.Threading.Tasks.Task ImportAllDocumentTasksForQdsAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, System.Guid destinationQdsId) {
        return base.Channel.ImportAllDocumentTasksForQdsAsync(remoteQmsId, remoteQdsId, destinationQdsId);
    }
    
    public System.Threading.Tasks.Task<ExtensionUploadHandle> InitiateUploadExtensionObjectAsync(System.Guid qvsId) {
        return base.Channel.InitiateUploadExtensionObjectAsync(qvsId);
    }
    
    public System.Threading.Tasks.Task<ExtensionUploadHandle> WriteExtensionObjectAsync(ExtensionUploadHandle handle, byte[] chunk) {
        return base.Channel.WriteExtensionObjectAsync(handle, chunk);
    }
    
    public System.Threading.Tasks.Task<QVSMessage[]> CloseAndInstallExtensionObjectAsync(ExtensionUploadHandle handle) {
        return base.Channel.CloseAndInstallExtensionObjectAsync(handle);
    }
    
    public System.Threading.Tasks.Task ShutdownDistributionServiceAsync(System.Guid qdsID, System.Guid nodeID, string address) {
        return base.Channel.ShutdownDistributionServiceAsync(qdsID, nodeID, address);
    }
    
    public System.Threading.Tasks.Task<QMSVersion> GetQMSVersionAsync() {
        return base.Channel.GetQMSVersionAsync();
    }
    
    public System.Threading.Tasks.Task<bool> IsQdsLoadbalancerConfiguredAsync() {
        return base.Channel.IsQdsLoadbalancerConfiguredAsync();
    }
    
    public System.Threading.Tasks.Task<bool> HasAnyDistributionGroupsAsync() {
        return base.Channel.HasAnyDistributionGroupsAsync();
    }
    
    public System.Threading.Tasks.Task<bool> QdsLoadBalancerConfigHasErrorsAsync() {
        return base.Channel.QdsLoadBalancerConfigHasErrorsAsync();
    }
    
    public System.Threading.Tasks.Task<string[]> GetAllDistributionGroupsAsync() {
        return base.Channel.GetAllDistributionGroupsAsync();
    }
    
    public System.Threading.Tasks.Task<string[]> GetDistributionGroupsAsync(System.Guid qdsId) {
        return base.Channel.GetDistributionGroupsAsync(qdsId);
    }
    
    public System.Threading.Tasks.Task<DistributionConfigValues[]> GetDistributionGroupsDefinitionAsync(System.Guid qdsId) {
        return base.Channel.GetDistributionGroupsDefinitionAsync(qdsId);
    }
    
    public System.Threading.Tasks.Task<System.Guid[]> GetTemplateFolderIdAsync() {
        return base.Channel.GetTemplateFolderIdAsync();
    }
    
    public System.Threading.Tasks.Task<string[]> GetAllMissingDistributionGroupsAsync() {
        return base.Channel.GetAllMissingDistributionGroupsAsync();
    }
    
    public System.Threading.Tasks.Task<QVPRAPISettings> GetQVPRAPISettingsAsync() {
        return base.Channel.GetQVPRAPISettingsAsync();
    }
    
    public System.Threading.Tasks.Task<string> SetQVPRAPISettingsAsync(QVPRAPISettings qvprSettings, bool doMigrate) {
        return base.Channel.SetQVPRAPISettingsAsync(qvprSettings, doMigrate);
    }
    
    public System.Threading.Tasks.Task<DirectoryServiceConnectorAPISettings> GetDSCAPISettingsAsync(System.Guid dscID) {
        return base.Channel.GetDSCAPISettingsAsync(dscID);
    }
    
    public System.Threading.Tasks.Task SetDSCAPISettingsAsync(DirectoryServiceConnectorAPISettings dscSettings) {
        return base.Channel.SetDSCAPISettingsAsync(dscSettings);
    }
    
    public System.Threading.Tasks.Task<DSPSettings> GetDSPAPISettingsAsync(System.Guid dscID, DSPType dspType) {
        return base.Channel.GetDSPAPISettingsAsync(dscID, dspType);
    }
    
    public System.Threading.Tasks.Task SetDSPAPISettingsAsync(DSPSettings dspSettings) {
        return base.Channel.SetDSPAPISettingsAsync(dspSettings);
    }
    
    public System.Threading.Tasks.Task<ServiceUpdateStatus> UpdateServicesAsync(System.Collections.Generic.Dictionary<System.Guid, System.Uri> serviceURLs, ServiceTypes serviceType) {
        return base.Channel.UpdateServicesAsync(serviceURLs, serviceType);
    }
    
    public System.Threading.Tasks.Task<QVWSSettings> GetQVWSSettingAsync(System.Guid qvwsID) {
        return base.Channel.GetQVWSSettingAsync(qvwsID);
    }
    
    public System.Threading.Tasks.Task SetQVWSSettingAsync(System.Guid qvwsID, QVWSSettings qvwsSetting) {
        return base.Channel.SetQVWSSettingAsync(qvwsID, qvwsSetting);
    }
    
    public System.Threading.Tasks.Task SetDocumentFolderAdministratorAsync(System.Guid folderID, string userName, ePermissionObjectType folderType) {
        return base.Channel.SetDocumentFolderAdministratorAsync(folderID, userName, folderType);
    }
    
    public System.Threading.Tasks.Task SetDocumentFolderAdministratorForEmailAsync(System.Guid folderID, string userName) {
        return base.Channel.SetDocumentFolderAdministratorForEmailAsync(folderID, userName);
    }
    
    public System.Threading.Tasks.Task DeleteDocumentAdministratorsAsync(System.Guid folderID, string[] userNames) {
        return base.Channel.DeleteDocumentAdministratorsAsync(folderID, userNames);
    }
    
    public System.Threading.Tasks.Task<string[]> GetDocumentFolderAdministratorsAsync(System.Guid folderID) {
        return base.Channel.GetDocumentFolderAdministratorsAsync(folderID);
    }
    
    public System.Threading.Tasks.Task<bool> IsUserDocumentFolderAdministratorAsync(string user) {
        return base.Channel.IsUserDocumentFolderAdministratorAsync(user);
    }
    
    public System.Threading.Tasks.Task<bool> IsDocumentFolderAdministratorAsync() {
        return base.Channel.IsDocumentFolderAdministratorAsync();
    }
    
    public System.Threading.Tasks.Task<bool> IsDocumentFolderAdministratorForTypeAsync(ePermissionObjectType objectType) {
        return base.Channel.IsDocumentFolderAdministratorForTypeAsync(objectType);
    }
    
    public System.Threading.Tasks.Task<bool> IsDocumentFolderAdministratorForFolderAsync(System.Guid folderID) {
        return base.Channel.IsDocumentFolderAdministratorForFolderAsync(folderID);
    }
    
    public System.Threading.Tasks.Task<bool> IsUserDocumentFolderAdministratorForFolderAsync(string userName, System.Guid folderID) {
        return base.Channel.IsUserDocumentFolderAdministratorForFolderAsync(userName, folderID);
    }
    
    public System.Threading.Tasks.Task UpdateDocumentAdministratorEmailAsync(System.Guid qdsID) {
        return base.Channel.UpdateDocumentAdministratorEmailAsync(qdsID);
    }
    
    public System.Threading.Tasks.Task<string> SaveLicenseAsync(License license, System.Guid serviceID) {
        return base.Channel.SaveLicenseAsync(license, serviceID);
    }
    
    public System.Threading.Tasks.Task<License> GetLicenseAsync(LicenseType licenseType, System.Guid serviceID) {
        return base.Channel.GetLicenseAsync(licenseType, serviceID);
    }
    
    public System.Threading.Tasks.Task ClearLicenseAsync(LicenseType licenseType, System.Guid serviceID) {
        return base.Channel.ClearLicenseAsync(licenseType, serviceID);
    }
    
    public System.Threading.Tasks.Task UpdateLicenseAsync(LicenseType licenseType, System.Guid serviceID) {
        return base.Channel.UpdateLicenseAsync(licenseType, serviceID);
    }
    
    public System.Threading.Tasks.Task ValidateLicenseAsync(License license) {
        return base.Channel.ValidateLicenseAsync(license);
    }
    
    public System.Threading.Tasks.Task<bool> ServiceHasValidLicenseAsync(LicenseType licenseType, System.Guid serviceID) {
        return base.Channel.ServiceHasValidLicenseAsync(licenseType, serviceID);
    }
    
    public System.Threading.Tasks.Task<QVSSettings> GetQVSSettingsAsync(System.Guid qvsID, QVSSettingsScope scope) {
        return base.Channel.GetQVSSettingsAsync(qvsID, scope);
    }
    
    public System.Threading.Tasks.Task SaveQVSSettingsAsync(QVSSettings qvsSettings) {
        return base.Channel.SaveQVSSettingsAsync(qvsSettings);
    }
    
    public System.Threading.Tasks.Task<ServiceInfo[]> GetServicesAsync(ServiceTypes serviceTypes) {
        return base.Channel.GetServicesAsync(serviceTypes);
    }
    
    public System.Threading.Tasks.Task<ServiceInfo[]> GetReloadEngineServicesAsync() {
        return base.Channel.GetReloadEngineServicesAsync();
    }
    
    public System.Threading.Tasks.Task ClearQVSCacheAsync(QVSCacheObjects objects) {
        return base.Channel.ClearQVSCacheAsync(objects);
    }
    
    public System.Threading.Tasks.Task<QDSSettings> GetQDSSettingsAsync(System.Guid qdsID, QDSSettingsScope scope) {
        return base.Channel.GetQDSSettingsAsync(qdsID, scope);
    }
    
    public System.Threading.Tasks.Task<string> SaveQDSSettingsAsync(QDSSettings qdsSettings) {
        return base.Channel.SaveQDSSettingsAsync(qdsSettings);
    }
    
    public System.Threading.Tasks.Task SendDistributionServiceWorkorderAsync(System.Guid qdsID) {
        return base.Channel.SendDistributionServiceWorkorderAsync(qdsID);
    }
    
    public System.Threading.Tasks.Task<bool> IsPublisherQDSAsync(System.Guid qdsID) {
        return base.Channel.IsPublisherQDSAsync(qdsID);
    }
    
    public System.Threading.Tasks.Task<DocumentFolder> GetDocumentFolderAsync(System.Guid id, DocumentFolderScope scope) {
        return base.Channel.GetDocumentFolderAsync(id, scope);
    }
    
    public System.Threading.Tasks.Task<DocumentFolder[]> GetUserDocumentFoldersAsync(System.Guid qvsID, DocumentFolderScope scope) {
        return base.Channel.GetUserDocumentFoldersAsync(qvsID, scope);
    }
    
    public System.Threading.Tasks.Task<DocumentFolder[]> GetSourceDocumentFoldersAsync(System.Guid qdsID, DocumentFolderScope scope) {
        return base.Channel.GetSourceDocumentFoldersAsync(qdsID, scope);
    }
    
    public System.Threading.Tasks.Task<DocumentNode[]> GetSourceDocumentsAsync(System.Guid qdsID) {
        return base.Channel.GetSourceDocumentsAsync(qdsID);
    }
    
    public System.Threading.Tasks.Task<DocumentNode[]> GetSourceDocumentNodesAsync(System.Guid qdsID, System.Guid folderID, string relativePath) {
        return base.Channel.GetSourceDocumentNodesAsync(qdsID, folderID, relativePath);
    }
    
    public System.Threading.Tasks.Task<DocumentNode[]> GetUserDocumentsAsync(System.Guid qvsID) {
        return base.Channel.GetUserDocumentsAsync(qvsID);
    }
    
    public System.Threading.Tasks.Task<DocumentNode[]> GetUserDocumentNodesAsync(System.Guid qvsID, System.Guid folderID, string relativePath) {
        return base.Channel.GetUserDocumentNodesAsync(qvsID, folderID, relativePath);
    }
    
    public System.Threading.Tasks.Task SaveDocumentTaskAsync(DocumentTask documentTask) {
        return base.Channel.SaveDocumentTaskAsync(documentTask);
    }
    
    public System.Threading.Tasks.Task<TaskInfo[]> GetTasksAsync(System.Guid qdsID) {
        return base.Channel.GetTasksAsync(qdsID);
    }
    
    public System.Threading.Tasks.Task<TaskInfo> GetTaskAsync(System.Guid taskID) {
        return base.Channel.GetTaskAsync(taskID);
    }
    
    public System.Threading.Tasks.Task<TaskInfo> FindTaskAsync(System.Guid qdsId, TaskType taskType, string name) {
        return base.Channel.FindTaskAsync(qdsId, taskType, name);
    }
    
    public System.Threading.Tasks.Task<TaskInfo[]> FindEDXAsync(string name) {
        return base.Channel.FindEDXAsync(name);
    }
    
    public System.Threading.Tasks.Task<TaskInfo[]> GetTasksForDocumentAsync(System.Guid documentID) {
        return base.Channel.GetTasksForDocumentAsync(documentID);
    }
    
    public System.Threading.Tasks.Task<DocumentTask> GetDocumentTaskAsync(System.Guid documentTaskID, DocumentTaskScope scope) {
        return base.Channel.GetDocumentTaskAsync(documentTaskID, scope);
    }
    
    public System.Threading.Tasks.Task<bool> DeleteTaskAsync(System.Guid taskID, TaskType taskType) {
        return base.Channel.DeleteTaskAsync(taskID, taskType);
    }
    
    public System.Threading.Tasks.Task RunTaskAsync(System.Guid taskID) {
        return base.Channel.RunTaskAsync(taskID);
    }
    
    public System.Threading.Tasks.Task AbortTaskAsync(System.Guid taskID) {
        return base.Channel.AbortTaskAsync(taskID);
    }
    
    public System.Threading.Tasks.Task<Category[]> GetCategoriesAsync(CategoriesScope scope) {
        return base.Channel.GetCategoriesAsync(scope);
    }
    
    public System.Threading.Tasks.Task<string> GetAlertTextAsync() {
        return base.Channel.GetAlertTextAsync();
    }
    
    public System.Threading.Tasks.Task<ServiceStatus[]> GetServiceStatusesAsync(System.Guid[] serviceIDs) {
        return base.Channel.GetServiceStatusesAsync(serviceIDs);
    }
    
    public System.Threading.Tasks.Task PingAsync() {
        return base.Channel.PingAsync();
    }
    
    public System.Threading.Tasks.Task<TaskStatusNode[]> GetTaskStatusNodesAsync(TaskStatusNodeRequest[] taskStatusNodeRequests, TaskStatusFilter filter, TaskStatusScope scope) {
        return base.Channel.GetTaskStatusNodesAsync(taskStatusNodeRequests, filter, scope);
    }
    
    public System.Threading.Tasks.Task<TaskStatus[]> GetTaskStatusesAsync(TaskStatusFilter filter, TaskStatusScope scope) {
        return base.Channel.GetTaskStatusesAsync(filter, scope);
    }
    
    public System.Threading.Tasks.Task<TaskStatus> GetTaskStatusAsync(System.Guid taskID, TaskStatusScope scope) {
        return base.Channel.GetTaskStatusAsync(taskID, scope);
    }
    
    public System.Threading.Tasks.Task<string> GetTimeLimitedServiceKeyAsync() {
        return base.Channel.GetTimeLimitedServiceKeyAsync();
    }
    
    public System.Threading.Tasks.Task<SectionAccessTable[]> GetSectionAccessTablesAsync(SectionAccessScope scope) {
        return base.Channel.GetSectionAccessTablesAsync(scope);
    }
    
    public System.Threading.Tasks.Task<SectionAccessTable> GetSectionAccessTableAsync(System.Guid tableId, SectionAccessScope scope) {
        return base.Channel.GetSectionAccessTableAsync(tableId, scope);
    }
    
    public System.Threading.Tasks.Task<SectionAccessTable> GetSectionAccessTableByNameAsync(string tableName, SectionAccessScope scope) {
        return base.Channel.GetSectionAccessTableByNameAsync(tableName, scope);
    }
    
    public System.Threading.Tasks.Task SaveSectionAccessTableAsync(SectionAccessTable table) {
        return base.Channel.SaveSectionAccessTableAsync(table);
    }
    
    public System.Threading.Tasks.Task DeleteSectionAccessTableAsync(System.Guid tableId) {
        return base.Channel.DeleteSectionAccessTableAsync(tableId);
    }
    
    public System.Threading.Tasks.Task<TriggerEDXTaskResult> TriggerEDXTaskAsync(System.Guid qdsID, string taskNameOrID, string password, string variableName, string[] variableValues) {
        return base.Channel.TriggerEDXTaskAsync(qdsID, taskNameOrID, password, variableName, variableValues);
    }
    
    public System.Threading.Tasks.Task<EDXStatus> GetEDXTaskStatusAsync(System.Guid qdsID, System.Guid executionID) {
        return base.Channel.GetEDXTaskStatusAsync(qdsID, executionID);
    }
    
    public System.Threading.Tasks.Task RestartQDSAsync(System.Guid qdsID) {
        return base.Channel.RestartQDSAsync(qdsID);
    }
    
    public System.Threading.Tasks.Task<QDSNeedRestartResponse3> QDSNeedRestartAsync(QDSNeedRestartRequest3 request) {
        return base.Channel.QDSNeedRestartAsync(request);
    }
    
    public System.Threading.Tasks.Task<QDSDocumentSession> CreateSessionAsync(QDSDocumentSessionConfiguration configuration) {
        return base.Channel.CreateSessionAsync(configuration);
    }
    
    public System.Threading.Tasks.Task CloseSessionAsync(QDSDocumentSession session) {
        return base.Channel.CloseSessionAsync(session);
    }
    
    public System.Threading.Tasks.Task<FieldContent[]> AddSelectionsAsync(QDSDocumentSession session, FieldContent[] fieldContents, bool lockSelection, bool toggleSelect, bool returnSelectedList) {
        return base.Channel.AddSelectionsAsync(session, fieldContents, lockSelection, toggleSelect, returnSelectedList);
    }
    
    public System.Threading.Tasks.Task<FieldContent[]> GetFieldContentListAsync(QDSDocumentSession session, string forFieldName, FieldContentType fieldContentType, int index, int length) {
        return base.Channel.GetFieldContentListAsync(session, forFieldName, fieldContentType, index, length);
    }
    
    public System.Threading.Tasks.Task<Field[]> GetFieldListAsync(QDSDocumentSession session) {
        return base.Channel.GetFieldListAsync(session);
    }
    
    public System.Threading.Tasks.Task<string[]> GetDocumentBookmarkNamesAsync(QDSDocumentSession session) {
        return base.Channel.GetDocumentBookmarkNamesAsync(session);
    }
    
    public System.Threading.Tasks.Task ClearSelectionsAsync(QDSDocumentSession session, string fieldName, DocumentClearOptions clearOptions) {
        return base.Channel.ClearSelectionsAsync(session, fieldName, clearOptions);
    }
    
    public System.Threading.Tasks.Task<Report[]> GetReportsAsync(QDSDocumentSession session) {
        return base.Channel.GetReportsAsync(session);
    }
    
    public System.Threading.Tasks.Task RestartQVSAsync(System.Guid qvsID) {
        return base.Channel.RestartQVSAsync(qvsID);
    }
    
    public System.Threading.Tasks.Task<QVSNeedRestartResponse3> QVSNeedRestartAsync(QVSNeedRestartRequest3 request) {
        return base.Channel.QVSNeedRestartAsync(request);
    }
    
    public System.Threading.Tasks.Task<DocumentMetaData> GetDocumentMetaDataAsync(DocumentNode userDocument, DocumentMetaDataScope scope) {
        return base.Channel.GetDocumentMetaDataAsync(userDocument, scope);
    }
    
    public System.Threading.Tasks.Task SaveDocumentMetaDataAsync(DocumentMetaData documentMetaData) {
        return base.Channel.SaveDocumentMetaDataAsync(documentMetaData);
    }
    
    public System.Threading.Tasks.Task<CALConfiguration> GetCALConfigurationAsync(System.Guid qvsID, CALConfigurationScope scope) {
        return base.Channel.GetCALConfigurationAsync(qvsID, scope);
    }
    
    public System.Threading.Tasks.Task SaveCALConfigurationAsync(CALConfiguration calConfiguration) {
        return base.Channel.SaveCALConfigurationAsync(calConfiguration);
    }
    
    public System.Threading.Tasks.Task<UserCALs> GetCALInfoForUserAsync(System.Guid qvsID, string user) {
        return base.Channel.GetCALInfoForUserAsync(qvsID, user);
    }
    
    private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
        if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IQMS3)) {
            System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
            result.MaxBufferSize = int.MaxValue;
            result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            result.MaxReceivedMessageSize = 2147483647;
            result.AllowCookies = true;
            result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.TransportCredentialOnly;
            result.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.Ntlm;
            return result;
        }
        throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
    }
    
    private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
        if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IQMS3)) {
            return new System.ServiceModel.EndpointAddress("http://qms-server.example:4799/QMS/Service");
        }
        throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
    }
    
    private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
        return QMS3Client.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_IQMS3);
    }
    
    private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
        return QMS3Client.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_IQMS3);
    }
    
    public enum EndpointConfiguration {
        
        BasicHttpBinding_IQMS3,
    }
}

}
