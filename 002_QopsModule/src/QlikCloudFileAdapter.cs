using System;
using System.Collections.Generic;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// The file adapter of the Qlik Cloud mode for the tenant's data connections and extensions.
    /// </summary>
    public class QlikCloudFileAdapter : LegacyFileAdapter
    {
        public QlikCloudFileAdapter(string rootPath, Logger logger) : base(rootPath, logger)
        {
        }

        public static QlikCloudFileAdapter Create(string rootPath, Logger logger)
        {
            throw new NotImplementedException("Repository files: done in the Qlik Cloud issue");
        }

        public IEnumerable<QlikSaasDataConnection> LoadDataConnections()
        {
            throw new NotImplementedException("Repository files: done in the Qlik Cloud issue");
        }
    }
}
