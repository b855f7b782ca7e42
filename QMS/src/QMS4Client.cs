/*
 * Exposes a management service contract as a client that sends each operation over HTTP and hands
 * back the call's Task. The constructors pick a binding and an address. They come either from an
 * EndpointConfiguration value, through GetBindingForEndpoint and GetEndpointAddress, or from
 * objects the caller supplies. Every operation then passes its arguments unchanged to
 * base.Channel, which ClientBase builds from that binding. Some operations are linked by the
 * values they return: a session from CreateSessionAsync feeds the field, selection, bookmark and
 * report calls and CloseSessionAsync, and an ExtensionUploadHandle moves from the initiate call
 * through chunk writes to the close-and-install call. As with any ClientBase, a client that has
 * faulted cannot be reused; it must be aborted and replaced.
 */
namespace QMS {
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these one-line forwarders. The class also
    /// implements IQMS4 itself, so an instance can be passed wherever the contract interface is
    /// expected.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class QMS4Client : System.ServiceModel.ClientBase<QMS.IQMS4>, QMS.IQMS4 {
        
        /// <summary>
        /// The static helpers in the base call run before the base constructor, so the binding and
        /// address are fixed first. Endpoint.Name only labels the endpoint with the enum member's
        /// text.
        /// </summary>
        public QMS4Client() : 
                base(QMS4Client.GetDefaultBinding(), QMS4Client.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.BasicHttpBinding_IQMS4.ToString();
        }
        
        /// <summary>
        /// Any value other than BasicHttpBinding_IQMS4, such as one cast from an integer, makes
        /// GetBindingForEndpoint throw InvalidOperationException before the base constructor runs.
        /// </summary>
        public QMS4Client(EndpointConfiguration endpointConfiguration) : 
                base(QMS4Client.GetBindingForEndpoint(endpointConfiguration), QMS4Client.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        /// <summary>
        /// Keeps the configured binding but replaces the address. The string is parsed into an
        /// EndpointAddress, so it must be an absolute URI, and the binding's security mode accepts
        /// only the http scheme.
        /// </summary>
        public QMS4Client(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(QMS4Client.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        /// <summary>
        /// Same as the string overload but takes a ready EndpointAddress, which can also carry an
        /// identity or headers.
        /// </summary>
        public QMS4Client(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(QMS4Client.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        /// <summary>
        /// Binding and address both come from the caller, and no EndpointConfiguration is involved.
        /// Endpoint.Name is left as ClientBase sets it, and none of the size, cookie or NTLM
        /// settings of GetBindingForEndpoint apply.
        /// </summary>
        public QMS4Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Like every operation below, this returns the channel's Task without awaiting it, so
        /// service faults and transport errors normally surface when the caller awaits the Task.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetQVSPerformanceDataAsync(System.Guid qvsID, QMS.QueryTarget target) {
            return base.Channel.GetQVSPerformanceDataAsync(qvsID, target);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetQVSUtilizationDataAsync(System.Guid qvsID, QMS.QueryTarget target) {
            return base.Channel.GetQVSUtilizationDataAsync(qvsID, target);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, int>> GetQVSDocumentsPerUserAsync(System.Guid qvsID, QMS.QueryTarget target) {
            return base.Channel.GetQVSDocumentsPerUserAsync(qvsID, target);
        }
        
        /// <summary>
        /// Takes the same arguments as GetQVSDocumentsPerUserAsync, but maps each key to a string
        /// array instead of an integer.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string[]>> GetQVSDocumentsAndUsersAsync(System.Guid qvsID, QMS.QueryTarget target) {
            return base.Channel.GetQVSDocumentsAndUsersAsync(qvsID, target);
        }
        
        public System.Threading.Tasks.Task<QMS.ServerObjectMetaData[]> GetServerObjectMetaDataForUserAsync(System.Guid qvsID, string user) {
            return base.Channel.GetServerObjectMetaDataForUserAsync(qvsID, user);
        }
        
        /// <summary>
        /// DeleteServerObjectAsync and TakeServerObjectAsync address a single object by the same
        /// qvsID and documentName plus an id string.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.ServerObject[]> GetServerObjectsAsync(System.Guid qvsID, string documentName) {
            return base.Channel.GetServerObjectsAsync(qvsID, documentName);
        }
        
        public System.Threading.Tasks.Task DeleteServerObjectAsync(System.Guid qvsID, string documentName, string id) {
            return base.Channel.DeleteServerObjectAsync(qvsID, documentName, id);
        }
        
        /// <summary>
        /// The new owner is sent as a plain string. The Task carries no value, so success shows
        /// only as the Task completing without an exception.
        /// </summary>
        public System.Threading.Tasks.Task TakeServerObjectAsync(System.Guid qvsID, string documentName, string id, string owner) {
            return base.Channel.TakeServerObjectAsync(qvsID, documentName, id, owner);
        }
        
        /// <summary>
        /// All names go in one request, so looking up many names costs a single round trip. The
        /// reader quotas set to their maximum in GetBindingForEndpoint keep a large reply from
        /// failing on array or string limits.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.DirectoryServiceObject[]> LookupNamesAsync(System.Guid dscID, string[] names) {
            return base.Channel.LookupNamesAsync(dscID, names);
        }
        
        public System.Threading.Tasks.Task<QMS.DSResource[]> GetDSResourcesAsync(System.Guid dscID) {
            return base.Channel.GetDSResourcesAsync(dscID);
        }
        
        public System.Threading.Tasks.Task<string[]> ResolveUserGroupsAsync(System.Guid dscID, string user) {
            return base.Channel.ResolveUserGroupsAsync(dscID, user);
        }
        
        public System.Threading.Tasks.Task<QMS.DSProvider[]> GetAvailableDSProvidersAsync(System.Guid dscID) {
            return base.Channel.GetAvailableDSProvidersAsync(dscID);
        }
        
        public System.Threading.Tasks.Task<string[]> GetAvailableDirectoriesAsync(System.Guid dscID, string type) {
            return base.Channel.GetAvailableDirectoriesAsync(dscID, type);
        }
        
        /// <summary>
        /// Set and Get use the same QVWSAuthentication type, so a value read by
        /// GetQVWSAuthenticationAsync can be written back unchanged.
        /// </summary>
        public System.Threading.Tasks.Task SetQVWSAuthenticationAsync(System.Guid qvwsID, QMS.QVWSAuthentication authenticationType) {
            return base.Channel.SetQVWSAuthenticationAsync(qvwsID, authenticationType);
        }
        
        public System.Threading.Tasks.Task<QMS.QVWSAuthentication> GetQVWSAuthenticationAsync(System.Guid qvwsID) {
            return base.Channel.GetQVWSAuthenticationAsync(qvwsID);
        }
        
        public System.Threading.Tasks.Task<System.Uri> SelectServerAsync(System.Guid qvwsID, string document) {
            return base.Channel.SelectServerAsync(qvwsID, document);
        }
        
        /// <summary>
        /// Takes the same arguments as SelectServerAsync and also returns a Uri; the two differ
        /// only in the operation invoked on the service.
        /// </summary>
        public System.Threading.Tasks.Task<System.Uri> SelectServerExAsync(System.Guid qvwsID, string document) {
            return base.Channel.SelectServerExAsync(qvwsID, document);
        }
        
        /// <summary>
        /// The Remote* group mirrors local calls such as GetServicesAsync,
        /// GetSourceDocumentFoldersAsync and GetTasksAsync, with a remoteQmsId added as the first
        /// argument.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.ServiceInfo[]> RemoteGetServicesAsync(System.Guid remoteQmsId, QMS.ServiceTypes serviceTypes) {
            return base.Channel.RemoteGetServicesAsync(remoteQmsId, serviceTypes);
        }
        
        public System.Threading.Tasks.Task<QMS.DocumentFolder[]> RemoteGetSourceDocumentFoldersAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, QMS.DocumentFolderScope scope) {
            return base.Channel.RemoteGetSourceDocumentFoldersAsync(remoteQmsId, remoteQdsId, scope);
        }
        
        public System.Threading.Tasks.Task<QMS.DocumentNode[]> RemoteGetSourceDocumentNodesAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, System.Guid folderId, string relativePath) {
            return base.Channel.RemoteGetSourceDocumentNodesAsync(remoteQmsId, remoteQdsId, folderId, relativePath);
        }
        
        public System.Threading.Tasks.Task<QMS.TaskInfo[]> RemoteGetTaskListForDocIDAsync(System.Guid remoteQmsId, System.Guid documentId) {
            return base.Channel.RemoteGetTaskListForDocIDAsync(remoteQmsId, documentId);
        }
        
        public System.Threading.Tasks.Task<QMS.TaskInfo[]> RemoteGetTasksAsync(System.Guid remoteQmsId, System.Guid remoteQdsId) {
            return base.Channel.RemoteGetTasksAsync(remoteQmsId, remoteQdsId);
        }
        
        public System.Threading.Tasks.Task<QMS.DocumentTask> RemoteGetDocumentTaskAsync(System.Guid remoteQmsId, System.Guid taskId, QMS.DocumentTaskScope scope) {
            return base.Channel.RemoteGetDocumentTaskAsync(remoteQmsId, taskId, scope);
        }
        
        /// <summary>
        /// Imports one task, named by remoteDocumentTaskId, onto destinationDocument under
        /// destinationQdsId. ImportAllDocumentTasksForQdsAsync takes a remoteQdsId instead and has
        /// no per-document target.
        /// </summary>
        public System.Threading.Tasks.Task ImportDocumentTaskAsync(System.Guid remoteQmsId, System.Guid remoteDocumentTaskId, System.Guid destinationQdsId, QMS.DocumentNode destinationDocument) {
            return base.Channel.ImportDocumentTaskAsync(remoteQmsId, remoteDocumentTaskId, destinationQdsId, destinationDocument);
        }
        
        public System.Threading.Tasks.Task ImportAllDocumentTasksForQdsAsync(System.Guid remoteQmsId, System.Guid remoteQdsId, System.Guid destinationQdsId) {
            return base.Channel.ImportAllDocumentTasksForQdsAsync(remoteQmsId, remoteQdsId, destinationQdsId);
        }
        
        /// <summary>
        /// Starts the upload sequence. The handle returned here is passed to
        /// WriteExtensionObjectAsync for each chunk and finally to
        /// CloseAndInstallExtensionObjectAsync.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.ExtensionUploadHandle> InitiateUploadExtensionObjectAsync(System.Guid qvsId) {
            return base.Channel.InitiateUploadExtensionObjectAsync(qvsId);
        }
        
        /// <summary>
        /// Each call sends one chunk as a byte array and returns an ExtensionUploadHandle for the
        /// next step. Chunks reach the service in call order only if each write is awaited before
        /// the next starts.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.ExtensionUploadHandle> WriteExtensionObjectAsync(QMS.ExtensionUploadHandle handle, byte[] chunk) {
            return base.Channel.WriteExtensionObjectAsync(handle, chunk);
        }
        
        /// <summary>
        /// Ends the sequence and returns an array of QVSMessage from the service, so outcomes can
        /// come back as messages as well as faults.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.QVSMessage[]> CloseAndInstallExtensionObjectAsync(QMS.ExtensionUploadHandle handle) {
            return base.Channel.CloseAndInstallExtensionObjectAsync(handle);
        }
        
        public System.Threading.Tasks.Task ShutdownDistributionServiceAsync(System.Guid qdsID, System.Guid nodeID, string address) {
            return base.Channel.ShutdownDistributionServiceAsync(qdsID, nodeID, address);
        }
        
        public System.Threading.Tasks.Task<QMS.QMSVersion> GetQMSVersionAsync() {
            return base.Channel.GetQMSVersionAsync();
        }
        
        /// <summary>
        /// Each of these parameterless checks returns one bool. The client caches nothing, so every
        /// call is a fresh round trip.
        /// </summary>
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
        
        /// <summary>
        /// GetDistributionGroupsAsync returns only names for a qdsId, while this returns
        /// DistributionConfigValues for the same id.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.DistributionConfigValues[]> GetDistributionGroupsDefinitionAsync(System.Guid qdsId) {
            return base.Channel.GetDistributionGroupsDefinitionAsync(qdsId);
        }
        
        /// <summary>
        /// Returns an array of Guid, so callers must handle an empty array as well as several ids.
        /// </summary>
        public System.Threading.Tasks.Task<System.Guid[]> GetTemplateFolderIdAsync() {
            return base.Channel.GetTemplateFolderIdAsync();
        }
        
        public System.Threading.Tasks.Task<string[]> GetAllMissingDistributionGroupsAsync() {
            return base.Channel.GetAllMissingDistributionGroupsAsync();
        }
        
        public System.Threading.Tasks.Task<QMS.QVPRAPISettings> GetQVPRAPISettingsAsync() {
            return base.Channel.GetQVPRAPISettingsAsync();
        }
        
        /// <summary>
        /// Unlike SetDSCAPISettingsAsync and SetDSPAPISettingsAsync, this save returns a string.
        /// doMigrate is passed through unchanged.
        /// </summary>
        public System.Threading.Tasks.Task<string> SetQVPRAPISettingsAsync(QMS.QVPRAPISettings qvprSettings, bool doMigrate) {
            return base.Channel.SetQVPRAPISettingsAsync(qvprSettings, doMigrate);
        }
        
        public System.Threading.Tasks.Task<QMS.DirectoryServiceConnectorAPISettings> GetDSCAPISettingsAsync(System.Guid dscID) {
            return base.Channel.GetDSCAPISettingsAsync(dscID);
        }
        
        public System.Threading.Tasks.Task SetDSCAPISettingsAsync(QMS.DirectoryServiceConnectorAPISettings dscSettings) {
            return base.Channel.SetDSCAPISettingsAsync(dscSettings);
        }
        
        /// <summary>
        /// Reading takes dscID and a DSPType, but SetDSPAPISettingsAsync takes only the DSPSettings
        /// object, so whatever identifies the target must travel inside that object.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.DSPSettings> GetDSPAPISettingsAsync(System.Guid dscID, QMS.DSPType dspType) {
            return base.Channel.GetDSPAPISettingsAsync(dscID, dspType);
        }
        
        public System.Threading.Tasks.Task SetDSPAPISettingsAsync(QMS.DSPSettings dspSettings) {
            return base.Channel.SetDSPAPISettingsAsync(dspSettings);
        }
        
        /// <summary>
        /// Sends a dictionary that maps each service Guid to its new Uri. The single ServiceTypes
        /// argument applies to every entry in the request.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.ServiceUpdateStatus> UpdateServicesAsync(System.Collections.Generic.Dictionary<System.Guid, System.Uri> serviceURLs, QMS.ServiceTypes serviceType) {
            return base.Channel.UpdateServicesAsync(serviceURLs, serviceType);
        }
        
        public System.Threading.Tasks.Task<QMS.QVWSSettings> GetQVWSSettingAsync(System.Guid qvwsID) {
            return base.Channel.GetQVWSSettingAsync(qvwsID);
        }
        
        public System.Threading.Tasks.Task SetQVWSSettingAsync(System.Guid qvwsID, QMS.QVWSSettings qvwsSetting) {
            return base.Channel.SetQVWSSettingAsync(qvwsID, qvwsSetting);
        }
        
        public System.Threading.Tasks.Task SetDocumentFolderAdministratorAsync(System.Guid folderID, string userName, QMS.ePermissionObjectType folderType) {
            return base.Channel.SetDocumentFolderAdministratorAsync(folderID, userName, folderType);
        }
        
        public System.Threading.Tasks.Task SetDocumentFolderAdministratorForEmailAsync(System.Guid folderID, string userName) {
            return base.Channel.SetDocumentFolderAdministratorForEmailAsync(folderID, userName);
        }
        
        /// <summary>
        /// Removes several user names from one folder in a single request, the counterpart of the
        /// per-user set calls above.
        /// </summary>
        public System.Threading.Tasks.Task DeleteDocumentAdministratorsAsync(System.Guid folderID, string[] userNames) {
            return base.Channel.DeleteDocumentAdministratorsAsync(folderID, userNames);
        }
        
        public System.Threading.Tasks.Task<string[]> GetDocumentFolderAdministratorsAsync(System.Guid folderID) {
            return base.Channel.GetDocumentFolderAdministratorsAsync(folderID);
        }
        
        public System.Threading.Tasks.Task<bool> IsUserDocumentFolderAdministratorAsync(string user) {
            return base.Channel.IsUserDocumentFolderAdministratorAsync(user);
        }
        
        /// <summary>
        /// Unlike the checks that take a user name, this and the following two overloads send no
        /// user name. The only identity the request carries is the transport credential, which is
        /// NTLM under the default binding.
        /// </summary>
        public System.Threading.Tasks.Task<bool> IsDocumentFolderAdministratorAsync() {
            return base.Channel.IsDocumentFolderAdministratorAsync();
        }
        
        public System.Threading.Tasks.Task<bool> IsDocumentFolderAdministratorForTypeAsync(QMS.ePermissionObjectType objectType) {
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
        
        public System.Threading.Tasks.Task<QMS.LicenseDefinition> GetNewLicenseAsync() {
            return base.Channel.GetNewLicenseAsync();
        }
        
        /// <summary>
        /// Unlike SaveLicenseAsync, which returns a string, this also takes licenseServer and
        /// returns a LicenseDefinition.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.LicenseDefinition> SaveNewLicenseAsync(QMS.License license, System.Guid serviceID, string licenseServer) {
            return base.Channel.SaveNewLicenseAsync(license, serviceID, licenseServer);
        }
        
        /// <summary>
        /// additionalFilter is passed through without any check on the client, so an empty or null
        /// value is left for the service to handle.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.Assignments> GetAssignedUsersAsync(string additionalFilter) {
            return base.Channel.GetAssignedUsersAsync(additionalFilter);
        }
        
        public System.Threading.Tasks.Task<QMS.AssignedUser[]> SetAssignedUsersAsync(QMS.AssignedUser[] assignments) {
            return base.Channel.SetAssignedUsersAsync(assignments);
        }
        
        /// <summary>
        /// Takes AssignedUserDeletion entries, a type separate from AssignedUser, and reports the
        /// whole batch as a single bool.
        /// </summary>
        public System.Threading.Tasks.Task<bool> DeleteAssignedUsersAsync(QMS.AssignedUserDeletion[] assignedUsers) {
            return base.Channel.DeleteAssignedUsersAsync(assignedUsers);
        }
        
        public System.Threading.Tasks.Task<QMS.LicenseOverview> GetLicenseOverviewAsync() {
            return base.Channel.GetLicenseOverviewAsync();
        }
        
        public System.Threading.Tasks.Task<string> CheckLicenseServerStatusAsync() {
            return base.Channel.CheckLicenseServerStatusAsync();
        }
        
        public System.Threading.Tasks.Task<QMS.LicenseModel> GetQVSLicenseInfoAsync(System.Guid qvsID) {
            return base.Channel.GetQVSLicenseInfoAsync(qvsID);
        }
        
        public System.Threading.Tasks.Task<string> SaveLicenseAsync(QMS.License license, System.Guid serviceID) {
            return base.Channel.SaveLicenseAsync(license, serviceID);
        }
        
        /// <summary>
        /// GetLicenseAsync, ClearLicenseAsync, UpdateLicenseAsync and ServiceHasValidLicenseAsync
        /// all select a license by the same pair of LicenseType and serviceID.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.License> GetLicenseAsync(QMS.LicenseType licenseType, System.Guid serviceID) {
            return base.Channel.GetLicenseAsync(licenseType, serviceID);
        }
        
        public System.Threading.Tasks.Task ClearLicenseAsync(QMS.LicenseType licenseType, System.Guid serviceID) {
            return base.Channel.ClearLicenseAsync(licenseType, serviceID);
        }
        
        public System.Threading.Tasks.Task UpdateLicenseAsync(QMS.LicenseType licenseType, System.Guid serviceID) {
            return base.Channel.UpdateLicenseAsync(licenseType, serviceID);
        }
        
        /// <summary>
        /// The Task carries no value, so an invalid license can only be reported through the Task
        /// failing.
        /// </summary>
        public System.Threading.Tasks.Task ValidateLicenseAsync(QMS.License license) {
            return base.Channel.ValidateLicenseAsync(license);
        }
        
        public System.Threading.Tasks.Task<bool> ServiceHasValidLicenseAsync(QMS.LicenseType licenseType, System.Guid serviceID) {
            return base.Channel.ServiceHasValidLicenseAsync(licenseType, serviceID);
        }
        
        /// <summary>
        /// The scope goes along with qvsID when reading. SaveQVSSettingsAsync takes only the
        /// settings object, so the target id travels inside it.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.QVSSettings> GetQVSSettingsAsync(System.Guid qvsID, QMS.QVSSettingsScope scope) {
            return base.Channel.GetQVSSettingsAsync(qvsID, scope);
        }
        
        public System.Threading.Tasks.Task SaveQVSSettingsAsync(QMS.QVSSettings qvsSettings) {
            return base.Channel.SaveQVSSettingsAsync(qvsSettings);
        }
        
        public System.Threading.Tasks.Task<QMS.ServiceInfo[]> GetServicesAsync(QMS.ServiceTypes serviceTypes) {
            return base.Channel.GetServicesAsync(serviceTypes);
        }
        
        public System.Threading.Tasks.Task<QMS.ServiceInfo[]> GetReloadEngineServicesAsync() {
            return base.Channel.GetReloadEngineServicesAsync();
        }
        
        public System.Threading.Tasks.Task ClearQVSCacheAsync(QMS.QVSCacheObjects objects) {
            return base.Channel.ClearQVSCacheAsync(objects);
        }
        
        public System.Threading.Tasks.Task<QMS.QDSSettings> GetQDSSettingsAsync(System.Guid qdsID, QMS.QDSSettingsScope scope) {
            return base.Channel.GetQDSSettingsAsync(qdsID, scope);
        }
        
        /// <summary>
        /// Unlike SaveQVSSettingsAsync, this save returns a string from the service.
        /// </summary>
        public System.Threading.Tasks.Task<string> SaveQDSSettingsAsync(QMS.QDSSettings qdsSettings) {
            return base.Channel.SaveQDSSettingsAsync(qdsSettings);
        }
        
        public System.Threading.Tasks.Task SendDistributionServiceWorkorderAsync(System.Guid qdsID) {
            return base.Channel.SendDistributionServiceWorkorderAsync(qdsID);
        }
        
        public System.Threading.Tasks.Task<bool> IsPublisherQDSAsync(System.Guid qdsID) {
            return base.Channel.IsPublisherQDSAsync(qdsID);
        }
        
        public System.Threading.Tasks.Task<QMS.DocumentFolder> GetDocumentFolderAsync(System.Guid id, QMS.DocumentFolderScope scope) {
            return base.Channel.GetDocumentFolderAsync(id, scope);
        }
        
        public System.Threading.Tasks.Task<QMS.DocumentFolder[]> GetUserDocumentFoldersAsync(System.Guid qvsID, QMS.DocumentFolderScope scope) {
            return base.Channel.GetUserDocumentFoldersAsync(qvsID, scope);
        }
        
        public System.Threading.Tasks.Task<QMS.DocumentFolder[]> GetSourceDocumentFoldersAsync(System.Guid qdsID, QMS.DocumentFolderScope scope) {
            return base.Channel.GetSourceDocumentFoldersAsync(qdsID, scope);
        }
        
        public System.Threading.Tasks.Task<QMS.DocumentNode[]> GetSourceDocumentsAsync(System.Guid qdsID) {
            return base.Channel.GetSourceDocumentsAsync(qdsID);
        }
        
        /// <summary>
        /// folderID selects the folder and relativePath a location below it.
        /// GetUserDocumentNodesAsync takes the same pair for a qvsID.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.DocumentNode[]> GetSourceDocumentNodesAsync(System.Guid qdsID, System.Guid folderID, string relativePath) {
            return base.Channel.GetSourceDocumentNodesAsync(qdsID, folderID, relativePath);
        }
        
        public System.Threading.Tasks.Task<QMS.DocumentNode[]> GetUserDocumentsAsync(System.Guid qvsID) {
            return base.Channel.GetUserDocumentsAsync(qvsID);
        }
        
        public System.Threading.Tasks.Task<QMS.DocumentNode[]> GetUserDocumentNodesAsync(System.Guid qvsID, System.Guid folderID, string relativePath) {
            return base.Channel.GetUserDocumentNodesAsync(qvsID, folderID, relativePath);
        }
        
        public System.Threading.Tasks.Task SaveDocumentTaskAsync(QMS.DocumentTask documentTask) {
            return base.Channel.SaveDocumentTaskAsync(documentTask);
        }
        
        public System.Threading.Tasks.Task<QMS.TaskInfo[]> GetTasksAsync(System.Guid qdsID) {
            return base.Channel.GetTasksAsync(qdsID);
        }
        
        public System.Threading.Tasks.Task<QMS.TaskInfo> GetTaskAsync(System.Guid taskID) {
            return base.Channel.GetTaskAsync(taskID);
        }
        
        /// <summary>
        /// Looks up one task by qdsId, TaskType and name. FindEDXAsync takes only a name and
        /// returns an array.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.TaskInfo> FindTaskAsync(System.Guid qdsId, QMS.TaskType taskType, string name) {
            return base.Channel.FindTaskAsync(qdsId, taskType, name);
        }
        
        public System.Threading.Tasks.Task<QMS.TaskInfo[]> FindEDXAsync(string name) {
            return base.Channel.FindEDXAsync(name);
        }
        
        public System.Threading.Tasks.Task<QMS.TaskInfo[]> GetTasksForDocumentAsync(System.Guid documentID) {
            return base.Channel.GetTasksForDocumentAsync(documentID);
        }
        
        public System.Threading.Tasks.Task<QMS.DocumentTask> GetDocumentTaskAsync(System.Guid documentTaskID, QMS.DocumentTaskScope scope) {
            return base.Channel.GetDocumentTaskAsync(documentTaskID, scope);
        }
        
        /// <summary>
        /// Deleting needs the TaskType as well as the id and reports a bool. RunTaskAsync and
        /// AbortTaskAsync take only the id and return no value.
        /// </summary>
        public System.Threading.Tasks.Task<bool> DeleteTaskAsync(System.Guid taskID, QMS.TaskType taskType) {
            return base.Channel.DeleteTaskAsync(taskID, taskType);
        }
        
        public System.Threading.Tasks.Task RunTaskAsync(System.Guid taskID) {
            return base.Channel.RunTaskAsync(taskID);
        }
        
        public System.Threading.Tasks.Task AbortTaskAsync(System.Guid taskID) {
            return base.Channel.AbortTaskAsync(taskID);
        }
        
        public System.Threading.Tasks.Task<QMS.Category[]> GetCategoriesAsync(QMS.CategoriesScope scope) {
            return base.Channel.GetCategoriesAsync(scope);
        }
        
        public System.Threading.Tasks.Task<string> GetAlertTextAsync() {
            return base.Channel.GetAlertTextAsync();
        }
        
        /// <summary>
        /// Queries several services in one call. The client does not check that the returned array
        /// matches serviceIDs in length or order.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.ServiceStatus[]> GetServiceStatusesAsync(System.Guid[] serviceIDs) {
            return base.Channel.GetServiceStatusesAsync(serviceIDs);
        }
        
        /// <summary>
        /// A round trip with no data. It can confirm that the endpoint answers and accepts the
        /// credentials before other calls are made.
        /// </summary>
        public System.Threading.Tasks.Task PingAsync() {
            return base.Channel.PingAsync();
        }
        
        /// <summary>
        /// Takes an array of node requests plus one filter and scope for all of them.
        /// GetTaskStatusesAsync drops the requests, and GetTaskStatusAsync narrows to one taskID.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.TaskStatusNode[]> GetTaskStatusNodesAsync(QMS.TaskStatusNodeRequest[] taskStatusNodeRequests, QMS.TaskStatusFilter filter, QMS.TaskStatusScope scope) {
            return base.Channel.GetTaskStatusNodesAsync(taskStatusNodeRequests, filter, scope);
        }
        
        public System.Threading.Tasks.Task<QMS.TaskStatus[]> GetTaskStatusesAsync(QMS.TaskStatusFilter filter, QMS.TaskStatusScope scope) {
            return base.Channel.GetTaskStatusesAsync(filter, scope);
        }
        
        public System.Threading.Tasks.Task<QMS.TaskStatus> GetTaskStatusAsync(System.Guid taskID, QMS.TaskStatusScope scope) {
            return base.Channel.GetTaskStatusAsync(taskID, scope);
        }
        
        public System.Threading.Tasks.Task<string> GetTimeLimitedServiceKeyAsync() {
            return base.Channel.GetTimeLimitedServiceKeyAsync();
        }
        
        public System.Threading.Tasks.Task<QMS.SectionAccessTable[]> GetSectionAccessTablesAsync(QMS.SectionAccessScope scope) {
            return base.Channel.GetSectionAccessTablesAsync(scope);
        }
        
        public System.Threading.Tasks.Task<QMS.SectionAccessTable> GetSectionAccessTableAsync(System.Guid tableId, QMS.SectionAccessScope scope) {
            return base.Channel.GetSectionAccessTableAsync(tableId, scope);
        }
        
        /// <summary>
        /// The three getters find tables for a scope, by Guid, or by name.
        /// SaveSectionAccessTableAsync takes a whole table, and DeleteSectionAccessTableAsync only
        /// its Guid.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.SectionAccessTable> GetSectionAccessTableByNameAsync(string tableName, QMS.SectionAccessScope scope) {
            return base.Channel.GetSectionAccessTableByNameAsync(tableName, scope);
        }
        
        public System.Threading.Tasks.Task SaveSectionAccessTableAsync(QMS.SectionAccessTable table) {
            return base.Channel.SaveSectionAccessTableAsync(table);
        }
        
        public System.Threading.Tasks.Task DeleteSectionAccessTableAsync(System.Guid tableId) {
            return base.Channel.DeleteSectionAccessTableAsync(tableId);
        }
        
        /// <summary>
        /// The task is named by one string that may hold a name or an id, and variableName is
        /// paired with the array of values. Status is read separately through
        /// GetEDXTaskStatusAsync, using qdsID and an execution Guid.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.TriggerEDXTaskResult> TriggerEDXTaskAsync(System.Guid qdsID, string taskNameOrID, string password, string variableName, string[] variableValues) {
            return base.Channel.TriggerEDXTaskAsync(qdsID, taskNameOrID, password, variableName, variableValues);
        }
        
        public System.Threading.Tasks.Task<QMS.EDXStatus> GetEDXTaskStatusAsync(System.Guid qdsID, System.Guid executionID) {
            return base.Channel.GetEDXTaskStatusAsync(qdsID, executionID);
        }
        
        public System.Threading.Tasks.Task RestartQDSAsync(System.Guid qdsID) {
            return base.Channel.RestartQDSAsync(qdsID);
        }
        
        /// <summary>
        /// Unlike the wrapped operations, this takes and returns explicit message objects, so the
        /// arguments are set on QDSNeedRestartRequest4 rather than passed as parameters.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.QDSNeedRestartResponse4> QDSNeedRestartAsync(QMS.QDSNeedRestartRequest4 request) {
            return base.Channel.QDSNeedRestartAsync(request);
        }
        
        /// <summary>
        /// The returned QDSDocumentSession is the handle that every selection, field, bookmark and
        /// report call below takes. It is handed back through CloseSessionAsync to end the session.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.QDSDocumentSession> CreateSessionAsync(QMS.QDSDocumentSessionConfiguration configuration) {
            return base.Channel.CreateSessionAsync(configuration);
        }
        
        public System.Threading.Tasks.Task CloseSessionAsync(QMS.QDSDocumentSession session) {
            return base.Channel.CloseSessionAsync(session);
        }
        
        /// <summary>
        /// The three flags reach the service unchanged. The client does not check whether the
        /// session passed in is still open.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.FieldContent[]> AddSelectionsAsync(QMS.QDSDocumentSession session, QMS.FieldContent[] fieldContents, bool lockSelection, bool toggleSelect, bool returnSelectedList) {
            return base.Channel.AddSelectionsAsync(session, fieldContents, lockSelection, toggleSelect, returnSelectedList);
        }
        
        /// <summary>
        /// index and length select a range of the field's content, so a long list can be read in
        /// slices. For example, with length 100, index goes 0, 100, 200.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.FieldContent[]> GetFieldContentListAsync(QMS.QDSDocumentSession session, string forFieldName, QMS.FieldContentType fieldContentType, int index, int length) {
            return base.Channel.GetFieldContentListAsync(session, forFieldName, fieldContentType, index, length);
        }
        
        public System.Threading.Tasks.Task<QMS.Field[]> GetFieldListAsync(QMS.QDSDocumentSession session) {
            return base.Channel.GetFieldListAsync(session);
        }
        
        public System.Threading.Tasks.Task<string[]> GetDocumentBookmarkNamesAsync(QMS.QDSDocumentSession session) {
            return base.Channel.GetDocumentBookmarkNamesAsync(session);
        }
        
        /// <summary>
        /// fieldName picks the field and DocumentClearOptions sets how the clear is applied; both
        /// are sent unchanged.
        /// </summary>
        public System.Threading.Tasks.Task ClearSelectionsAsync(QMS.QDSDocumentSession session, string fieldName, QMS.DocumentClearOptions clearOptions) {
            return base.Channel.ClearSelectionsAsync(session, fieldName, clearOptions);
        }
        
        public System.Threading.Tasks.Task<QMS.Report[]> GetReportsAsync(QMS.QDSDocumentSession session) {
            return base.Channel.GetReportsAsync(session);
        }
        
        public System.Threading.Tasks.Task RestartQVSAsync(System.Guid qvsID) {
            return base.Channel.RestartQVSAsync(qvsID);
        }
        
        public System.Threading.Tasks.Task<QMS.QVSNeedRestartResponse4> QVSNeedRestartAsync(QMS.QVSNeedRestartRequest4 request) {
            return base.Channel.QVSNeedRestartAsync(request);
        }
        
        /// <summary>
        /// Takes a DocumentNode such as those returned by GetUserDocumentsAsync or
        /// GetUserDocumentNodesAsync. SaveDocumentMetaDataAsync takes the metadata object alone.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.DocumentMetaData> GetDocumentMetaDataAsync(QMS.DocumentNode userDocument, QMS.DocumentMetaDataScope scope) {
            return base.Channel.GetDocumentMetaDataAsync(userDocument, scope);
        }
        
        public System.Threading.Tasks.Task SaveDocumentMetaDataAsync(QMS.DocumentMetaData documentMetaData) {
            return base.Channel.SaveDocumentMetaDataAsync(documentMetaData);
        }
        
        public System.Threading.Tasks.Task<QMS.CALConfiguration> GetCALConfigurationAsync(System.Guid qvsID, QMS.CALConfigurationScope scope) {
            return base.Channel.GetCALConfigurationAsync(qvsID, scope);
        }
        
        public System.Threading.Tasks.Task SaveCALConfigurationAsync(QMS.CALConfiguration calConfiguration) {
            return base.Channel.SaveCALConfigurationAsync(calConfiguration);
        }
        
        /// <summary>
        /// Returns UserCALs for one user name on one qvsID. GetCALConfigurationAsync and
        /// SaveCALConfigurationAsync handle the configuration as a whole.
        /// </summary>
        public System.Threading.Tasks.Task<QMS.UserCALs> GetCALInfoForUserAsync(System.Guid qvsID, string user) {
            return base.Channel.GetCALInfoForUserAsync(qvsID, user);
        }
        
        /// <summary>
        /// Wraps the BeginOpen/EndOpen pair in a Task via FromAsync; the cast is needed because
        /// ClientBase implements these ICommunicationObject members explicitly. Calling it is
        /// optional, since the first operation opens the client implicitly.
        /// </summary>
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        /// <summary>
        /// Same wrapping for BeginClose/EndClose. Closing a faulted client throws, so a faulted
        /// client has to be aborted instead.
        /// </summary>
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        /// <summary>
        /// Builds a new BasicHttpBinding on every call, so clients never share a binding object.
        /// </summary>
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IQMS4)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                // MaxBufferSize and MaxReceivedMessageSize are both int.MaxValue (2147483647). In
                // the default buffered transfer mode the two must be equal, or the binding fails
                // validation.
                result.MaxBufferSize = int.MaxValue;
                // Raises every XML reader quota, including depth, string length and array length,
                // to its maximum, so large replies do not fail on quota errors.
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                // Cookies received in responses are kept and sent back on later calls through this
                // channel.
                result.AllowCookies = true;
                // Credentials are carried at the HTTP transport level, and this mode requires an
                // http address, which is why the default address uses that scheme.
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.TransportCredentialOnly;
                // Unless ClientCredentials.Windows is set on the client, NTLM authenticates with
                // the current Windows identity.
                result.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.Ntlm;
                return result;
            }
            // Reached for any value other than BasicHttpBinding_IQMS4. For an undefined value such
            // as (EndpointConfiguration)3, the message shows 3, because enum formatting falls back
            // to the integer.
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        /// <summary>
        /// Supplies the fixed default address; the constructors that take a remoteAddress never
        /// call it.
        /// </summary>
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IQMS4)) {
                return new System.ServiceModel.EndpointAddress("http://qms-server.example:4799/QMS/Service");
            }
            // Uses the same guard as GetBindingForEndpoint, so both helpers reject the same
            // values.
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        /// <summary>
        /// The default binding and address both resolve through the single enum member, so the
        /// parameterless constructor builds the same client as passing BasicHttpBinding_IQMS4.
        /// </summary>
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return QMS4Client.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_IQMS4);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return QMS4Client.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_IQMS4);
        }
        
        /// <summary>
        /// Its one member becomes Endpoint.Name through ToString. A new member needs matching
        /// branches in both GetBindingForEndpoint and GetEndpointAddress, or both helpers throw for
        /// it.
        /// </summary>
        public enum EndpointConfiguration {
            
            BasicHttpBinding_IQMS4,
        }
    }
}
