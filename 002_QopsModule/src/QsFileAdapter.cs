using System;
using System.Collections.Generic;
using QopsModule.Dtos.QlikSense;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// The file adapter of the Qlik Sense and Qlik Cloud modes: the app parts LegacyFileAdapter
    /// reads and writes, plus the repository's extensions, data connections, custom properties,
    /// tags and reload tasks, written with the configured line endings.
    /// </summary>
    public class QsFileAdapter : LegacyFileAdapter
    {
        public QsFileAdapter(string rootPath, Logger logger, EOLStyle? eol, bool loadOnlyProps, IEnumerable<string> changedFiles)
            : base(rootPath, logger, loadOnlyProps)
        {
        }

        private static Exception Later()
        {
            return new NotImplementedException("Repository files: done in the Qlik Sense issue");
        }

        public static QsFileAdapter Create(string rootPath, Logger logger, EOLStyle? eol, bool loadOnlyProps = false, IEnumerable<string> changedFiles = null) => throw Later();

        public static string GetSafeFilename(string name) => throw Later();
        public static IEnumerable<QopsActionResult> SetLocalApp(string originAppId, string targetAppId, string rootDir, Logger logger, string appSubfolders) => throw Later();

        public QSApp Load(bool skipCustomProperties, Dictionary<string, string> placeholders = null, bool includeBookmarks = false, bool allBookmarks = false, string host = null, bool loadExtensions = true) => throw Later();
        public void Save(QSApp app, string host, bool verbose = true) => throw Later();

        public IEnumerable<QSExtension> LoadExtensions(bool workWithApp, string host, bool loadContent) => throw Later();
        public IEnumerable<ExtensionResult> SetLocalExtension(string originName, string targetName, string rootDir, string host) => throw Later();
        public void RenameExtension(string oldName, string newName, string host) => throw Later();

        public IEnumerable<DataConnection> LoadDataConnections() => throw Later();
        public List<ExtensionResult> SaveDataConnections(IEnumerable<QrsDataConnectionFull> dataConnections, HookHelper hookHelper, string host) => throw Later();
        public IEnumerable<QrsCustomProperty> LoadCustomProperties() => throw Later();
        public List<ExtensionResult> SaveCustomProperties(IEnumerable<QrsCustomProperty> customProperties, HookHelper hookHelper) => throw Later();
        public IEnumerable<QlikSenseTag> LoadTags() => throw Later();
        public List<ExtensionResult> SaveTagsFull(IEnumerable<QlikSenseTag> tags, HookHelper hookHelper) => throw Later();
        public IEnumerable<ReloadTask> LoadReloadTasks() => throw Later();
        public List<ExtensionResult> SaveReloadTasks(IEnumerable<QrsReloadTaskFull> reloadTasks, HookHelper hookHelper, string host) => throw Later();
    }
}
