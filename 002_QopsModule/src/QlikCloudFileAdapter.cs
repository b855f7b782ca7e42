using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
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

        public new IEnumerable<QlikSaasDataConnection> LoadDataConnections() => ReadFolder<QlikSaasDataConnection>("DataConnections/", null);

        /// <summary>
        /// The repository's extensions, each with its folder as a zip file, as the cloud takes them.
        /// </summary>
        public override IEnumerable<QopsExtension> LoadExtensions(bool workWithApp, string server)
        {
            return base.LoadExtensions(workWithApp, server).Select(x =>
            {
                var file = new MemoryStream();
                ZipFile.CreateFromDirectory(_rootPath + "Extensions/" + x.Name, file);
                file.Position = 0;
                return new QlikSaasExtensionWithFile { Name = x.Name, Extension = new QlikSaasExtension { Name = x.Name }, File = file };
            }).ToList();
        }

        /// <summary>
        /// Writes the cloud's extensions (each a zip file) as the Qlik Sense mode writes its own:
        /// the files of the zip in Extensions/Name/, and Extensions/Name.json.
        /// </summary>
        public override List<ExtensionResult> SaveExtensions(IEnumerable<QopsExtension> extensions, bool workWithApp, string server, HookHelper hookHelper = null)
        {
            var results = new List<ExtensionResult>();
            foreach (QlikSaasExtensionWithFile extension in extensions)
            {
                using (extension.File)
                using (var zip = new ZipArchive(extension.File, ZipArchiveMode.Read))
                {
                    var name = extension.Extension.Name;
                    var files = zip.Entries.Where(x => x.Name != "").Select(x => new Reference { externalPath = "/extensions/" + name + "/" + x.FullName, Content = x.Open() }).ToArray();
                    var sense = new QrsExtensionFull
                    {
                        Name = name,
                        qopsExtensionType = extension.qopsExtensionType,
                        tags = new List<Tag>(),
                        customProperties = new List<QopsCustomProperty>(),
                        references = files
                    };
                    results.AddRange(base.SaveExtensions(new[] { sense }, workWithApp, server, hookHelper));
                }
            }
            return results;
        }
    }
}
