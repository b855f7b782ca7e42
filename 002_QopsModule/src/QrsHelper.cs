using System;
using System.Collections.Generic;
using System.IO;
using Qlik.Engine;
using QopsModule.Dtos;
using QopsModule.Dtos.QlikSense;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// Client of the Qlik Sense Repository Service (QRS) REST API.
    /// </summary>
    public class QrsHelper : IDisposable, IQopsHelper
    {
        public QrsHelper(Logger logger)
        {
            Logger = logger;
        }

        public Logger Logger { get; set; }

        private static Exception Later()
        {
            return new NotImplementedException("Repository Service: done in the Qlik Sense issue");
        }

        public void Connect(QopsConfig config, QopsCmdlet cmdlet) => throw Later();

        public void Dispose()
        {
        }

        public Stream GetStaticContentFromUrl(string url) => throw Later();
        public IEnumerable<QsContentLibraryEntry> GetAppHashContentEntries(AppHash appHash) => throw Later();
        public string GetAppHashFromStream(Stream stream) => throw Later();
        public void UploadStaticContent(string appid, QsContentLibraryEntry content) => throw Later();
        public string GetAppHashFromQlik(string appId) => throw Later();

        public QopsOwner GetAppOwner(string appId) => throw Later();
        public string GetCurrentOwner() => throw Later();
        public void ChangeAppOwner(string appId, string owner) => throw Later();
        public string GetSessionCookie() => throw Later();
        public void CleanSessions() => throw Later();

        public QrsAppFull GetAppFullById(string appId) => throw Later();
        public string CopyApp(string appId, string name) => throw Later();
        public void ReplaceApp(string appId, string targetAppId, bool removeArtefacts) => throw Later();
        public void PutApp(string appId, IEnumerable<QlikSensePropery> properties) => throw Later();
        public void RemoveApp(string appId) => throw Later();
        public void ReloadApp(string appId) => throw Later();
        public void CreateStream(string name) => throw Later();
        public QopsActionResult UploadQVF(byte[] content, string name, bool noData) => throw Later();
        public IEnumerable<QopsActionResult> GetAndSaveQVFFile(IEnumerable<IAppIdentifier> appIdentifiers, bool noData, string folderPath) => throw Later();

        public IEnumerable<QrsExtensionInfo> GetExtensionsInfo() => throw Later();
        public IEnumerable<QrsExtensionFull> GetExtensions(string sortFilter, bool skipCustomProperties, string[] names) => throw Later();
        public List<ExtensionResult> CreateExtensions(IEnumerable<QSExtension> extensions, string rootDir, bool skipCustomProperties, bool publish, string sortFilter = null) => throw Later();
        public IEnumerable<ExtensionResult> RemoveExtensions(IEnumerable<QlikSenseRemoveExtensionFilter> filters, bool force) => throw Later();

        public IEnumerable<QlikSenseBaseOutput> GetDataConnectionsWithId() => throw Later();
        public IEnumerable<QlikSenseBaseOutput> GetDataConnectionsNames() => throw Later();
        public IEnumerable<QrsDataConnectionFull> GetDataConnectionsInfo(string sortFilter, params string[] names) => throw Later();
        public List<ExtensionResult> CreateDataConnections(IEnumerable<DataConnection> dataConnections, string sortFilter) => throw Later();

        public IEnumerable<QrsCustomProperty> GetCustomProperties() => throw Later();
        public IEnumerable<QrsCustomPropertyFull> GetCustomPropertiesWithId() => throw Later();
        public List<ExtensionResult> CreateCustomProperties(IEnumerable<QrsCustomProperty> customProperties) => throw Later();

        public IEnumerable<QlikSenseTag> GetTagsInfo() => throw Later();
        public IEnumerable<TagWithId> GetTagsWithId() => throw Later();
        public List<ExtensionResult> CreateTags(IEnumerable<QlikSenseTag> tags, string sortFilter) => throw Later();

        public IEnumerable<QrsReloadTaskFull> GetReloadTasksFull() => throw Later();
        public List<ExtensionResult> CreateReloadTasks(IEnumerable<ReloadTask> reloadTasks, string sortFilter) => throw Later();
        public IEnumerable<QopsActionResult> GetTasksWithStatus(IEnumerable<QlikSenseTaskAppFilter> filters, bool wait, bool isManual) => throw Later();
        public IEnumerable<QopsActionResult> TriggerTasks(IEnumerable<QrsReloadTaskFull> tasks) => throw Later();
        public void PrintTaskLog(IEnumerable<string> taskIds, int lines) => throw Later();
    }
}
