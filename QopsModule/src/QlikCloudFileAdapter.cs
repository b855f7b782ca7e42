using System.Collections.Generic;
using System.Linq;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// The file adapter of the Qlik Cloud mode for the tenant's data connections and extensions, in
    /// the repository folders of the Qlik Sense mode: DataConnections/Name.json, and
    /// Extensions/Name.json with the files of the extension's zip file in Extensions/Name/.
    /// </summary>
    public class QlikCloudFileAdapter : QsFileAdapter
    {
        public QlikCloudFileAdapter(string rootPath, Logger logger) : base(rootPath, logger, null, false, null)
        {
        }

        public static QlikCloudFileAdapter Create(string rootPath, Logger logger)
        {
            return new QlikCloudFileAdapter(LegacyFileAdapter.Create(rootPath, logger)._rootPath, logger);
        }

        public new IEnumerable<QlikSaasDataConnection> LoadDataConnections()
        {
            return ReadFolder<QlikSaasDataConnection>("DataConnections/", null);
        }

        /// <summary>
        /// The repository's extensions, each with its folder as a zip file, as the cloud takes them;
        /// the cloud's extensions are written as QsFileAdapter writes them.
        /// </summary>
        public override IEnumerable<QopsExtension> LoadExtensions(bool workWithApp, string server)
        {
            var extensions = base.LoadExtensions(workWithApp, server);
            return extensions.Select(x => x as QlikSaasExtensionWithFile ?? ToCloud(x, workWithApp)).ToList();
        }
    }
}
