using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Newtonsoft.Json;
using QopsModule.Dtos.QlikSense;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// The file adapter of the Qlik Sense and Qlik Cloud modes: the app parts LegacyFileAdapter
    /// reads and writes, plus generic objects and bookmarks, written with the configured line
    /// endings; and the repository's extensions, data connections, custom properties, tags and
    /// reload tasks.
    /// </summary>
    public class QsFileAdapter : LegacyFileAdapter
    {
        private readonly EOLStyle? _eol;
        private readonly bool _loadOnlyProps;
        private readonly IEnumerable<string> _changedFiles;

        public QsFileAdapter(string rootPath, Logger logger, EOLStyle? eol, bool loadOnlyProps, IEnumerable<string> changedFiles)
            : base(rootPath, logger, loadOnlyProps)
        {
            _eol = eol;
            _loadOnlyProps = loadOnlyProps;
            _changedFiles = changedFiles;
        }

        /// <summary>
        /// An adapter for the folder rootPath. changedFiles lists the full paths of the files changed
        /// since the last build; null or "*" means every part is processed.
        /// </summary>
        public static QsFileAdapter Create(string rootPath, Logger logger, EOLStyle? eol, bool loadOnlyProps = false, IEnumerable<string> changedFiles = null)
        {
            return new QsFileAdapter(LegacyFileAdapter.Create(rootPath, logger)._rootPath, logger, eol, loadOnlyProps, changedFiles);
        }

        /// <summary>
        /// The name with every character that a file name may not hold on Windows or Linux (control
        /// characters and \ / : * ? " &lt; &gt; |) replaced by '_'.
        /// </summary>
        public static string GetSafeFilename(string name)
        {
            return new string(name.Select(c => char.IsControl(c) || "\\/:*?\"<>|".IndexOf(c) >= 0 ? '_' : c).ToArray());
        }

        /// <summary>
        /// Maps the repository app originAppId (the id in App.json of a project folder under rootDir
        /// or its app subfolders) to the server app targetAppId: App.local.json gets that id, and
        /// the next build goes to that app.
        /// </summary>
        public static IEnumerable<QopsActionResult> SetLocalApp(string originAppId, string targetAppId, string rootDir, Logger logger, string appSubfolders)
        {
            var subfolders = (appSubfolders ?? "").Split(';');
            var folders = subfolders.Select(x => Path.Combine(rootDir, x)).Append(rootDir);
            var results = new List<QopsActionResult>();
            foreach (var prjPath in QopsActions.GetAllProjectDirs(folders).Distinct())
            {
                var properties = ReadAppJson(prjPath, logger, true);
                if (properties.Id != originAppId)
                {
                    continue;
                }
                var local = ReadAppJson(prjPath, logger, false);
                local.Id = targetAppId;
                SaveLocalProperties(new QSApp { LocalProperties = local }, prjPath, logger);
                results.Add(new QopsActionResult { Id = targetAppId, Name = properties.Name, Status = "Done" });
            }
            if (!results.Any())
            {
                logger.LogError("Can`t find app with id " + originAppId + " in the repository");
                results.Add(new QopsActionResult { Id = originAppId, Status = "Failed" });
            }
            return results;
        }

        /// <summary>
        /// Reads the app's project folder. Placeholders (each key as written, replaced by its value)
        /// apply to the script and the variable definitions; -SkipCustomProperties drops the stored
        /// custom properties; bookmarks are all of them with allBookmarks, the published ones with
        /// includeBookmarks, else none. Parts whose files are not among the changed files are not
        /// to be processed.
        /// </summary>
        public QSApp Load(bool skipCustomProperties, Dictionary<string, string> placeholders = null, bool includeBookmarks = false, bool allBookmarks = false, string host = null, bool loadExtensions = true)
        {
            var app = base.Load(skipCustomProperties, placeholders, includeBookmarks, allBookmarks, host, loadExtensions);
            if (skipCustomProperties)
            {
                foreach (var property in app.Properites.Properties)
                {
                    property.customProperties = Array.Empty<ExtensionCustomProperty>();
                }
            }
            if (_loadOnlyProps)
            {
                return app;
            }

            app.GenericObjects = ReadFolder<QsGenericObject>("GenericObjects/");
            foreach (var genericObject in app.GenericObjects)
            {
                genericObject.PropertiesJson = File.ReadAllText(_rootPath + "GenericObjects/" + genericObject.Id + "-Data.json");
            }
            app.Bookmarks = ReadFolder<QSBookmark>("Bookmarks/")
                .Where(x => allBookmarks || (includeBookmarks && x.Published))
                .ToList();

            foreach (var placeholder in placeholders ?? new Dictionary<string, string>())
            {
                app.Script = app.Script.Replace(placeholder.Key, placeholder.Value ?? "");
                foreach (var variable in app.Variables.Where(x => x.Definition != null))
                {
                    variable.Definition = variable.Definition.Replace(placeholder.Key, placeholder.Value ?? "");
                }
            }

            foreach (var x in app.Dimensions)
            {
                x.ShouldProcess = Changed("Dimensions/" + x.Id);
            }
            foreach (var x in app.Measures)
            {
                x.ShouldProcess = Changed("Measures/" + x.Id);
            }
            foreach (var x in app.MasterObjects)
            {
                x.ShouldProcess = Changed("MasterObjects/" + x.Id);
            }
            foreach (var x in app.GenericObjects)
            {
                x.ShouldProcess = Changed("GenericObjects/" + x.Id);
            }
            foreach (var x in app.Stories)
            {
                x.ShouldProcess = Changed("Stories/" + x.Id);
            }
            foreach (var x in app.Snapshots)
            {
                x.ShouldProcess = Changed("Snapshots/" + x.Id);
            }
            foreach (var x in app.Bookmarks)
            {
                x.ShouldProcess = Changed("Bookmarks/" + x.Id);
            }
            foreach (var x in app.Variables)
            {
                x.ShouldProcess = Changed("Variables/" + GetSafeFilename(x.Name));
            }
            foreach (var x in app.SheetAndWidgets)
            {
                x.ShouldProcess = Changed("Sheets/" + x.Sheet.Id);
            }
            return app;
        }

        /// <summary>
        /// Writes the whole project folder (LegacyFileAdapter's parts, generic objects and bookmarks)
        /// and then gives its .json and .qvs files the adapter's line endings.
        /// </summary>
        public void Save(QSApp app, string host, bool verbose = true)
        {
            var folders = new[] { "GenericObjects", "Bookmarks" }.Select(x => _rootPath + x).Where(Directory.Exists);
            foreach (var folder in folders)
            {
                Directory.Delete(folder, true);
            }
            base.Save(app, host);

            Directory.CreateDirectory(_rootPath + "GenericObjects/");
            foreach (var genericObject in app.GenericObjects ?? Array.Empty<QsGenericObject>())
            {
                File.WriteAllText(_rootPath + "GenericObjects/" + genericObject.Id + "-Data.json", genericObject.PropertiesJson);
                genericObject.PropertiesJson = "./" + genericObject.Id + "-Data.json";
                File.WriteAllText(_rootPath + "GenericObjects/" + genericObject.Id + ".json", JsonConvert.SerializeObject(genericObject, Formatting.Indented));
            }
            Directory.CreateDirectory(_rootPath + "Bookmarks/");
            foreach (var bookmark in app.Bookmarks ?? Array.Empty<QSBookmark>())
            {
                File.WriteAllText(_rootPath + "Bookmarks/" + bookmark.Id + ".json", JsonConvert.SerializeObject(bookmark, Formatting.Indented));
            }
            if (verbose)
            {
                Logger.LogInformation(" Written generic objects and bookmarks");
            }

            if (_eol == null)
            {
                return;
            }
            foreach (var file in Directory.GetFiles(_rootPath, "*", SearchOption.AllDirectories)
                .Where(x => (x.EndsWith(".json") || x.EndsWith(".qvs")) && !Path.GetRelativePath(_rootPath, x).StartsWith("LibraryContent")))
            {
                WriteText(file, File.ReadAllText(file));
            }
        }

        public override void Save(QSApp app, string server)
        {
            Save(app, server, true);
        }

        /// <summary>
        /// Variables are stored under their safe file names.
        /// </summary>
        public override void SaveVariables(IEnumerable<QSVariable> variables)
        {
            Directory.CreateDirectory(_rootPath + "Variables/");
            foreach (var variable in variables)
            {
                File.WriteAllText(_rootPath + "Variables/" + GetSafeFilename(variable.Name) + ".json", JsonConvert.SerializeObject(variable, Formatting.Indented));
            }
            Logger.LogInformation(" Written vars");
        }

        /// <summary>
        /// The extensions under Extensions/ (of the repository, or of the app with workWithApp) with
        /// their properties for host, their local properties (Name.local.json beside Name.json) and
        /// their files, read when loadContent is set.
        /// </summary>
        public IEnumerable<QSExtension> LoadExtensions(bool workWithApp, string host, bool loadContent)
        {
            var path = _rootPath + "Extensions/";
            var extensions = base.LoadExtensions(workWithApp, host).Cast<QrsExtensionFull>();
            return extensions.Select(x =>
            {
                var folder = workWithApp ? path + x.Name + "/" : path;
                var local = folder + x.Name + ".local.json";
                var files = x.references.Select(r => folder + r.externalPath.Replace("/extensions/", ""));
                return new QSExtension
                {
                    Properties = x.ToSenseExtension(host),
                    LocalProperties = File.Exists(local) ? JsonConvert.DeserializeObject<QlikSenseExtension>(File.ReadAllText(local)) : null,
                    References = files.Select(file => new ExtensionReference
                    {
                        Path = file,
                        Content = loadContent ? ReadStream(file) : null
                    }).ToList()
                };
            }).ToList();
        }

        /// <summary>
        /// The extensions under Extensions/ as LegacyFileAdapter reads them; those that came from Qlik
        /// Cloud (qopsExtensionType "QopsCloud") as the cloud takes them, see ToCloud.
        /// </summary>
        public override IEnumerable<QopsExtension> LoadExtensions(bool workWithApp, string server)
        {
            var extensions = base.LoadExtensions(workWithApp, server);
            return extensions.Select(x => x.qopsExtensionType == "QopsCloud" ? ToCloud(x, workWithApp) : x).ToList();
        }

        /// <summary>
        /// The extension as the cloud takes it: its folder (Extensions/Name/, of an app
        /// Extensions/Name/Name/) as a zip file.
        /// </summary>
        protected QlikSaasExtensionWithFile ToCloud(QopsExtension extension, bool workWithApp)
        {
            var file = new MemoryStream();
            ZipFile.CreateFromDirectory(_rootPath + "Extensions/" + extension.Name + (workWithApp ? "/" + extension.Name : ""), file);
            file.Position = 0;
            return new QlikSaasExtensionWithFile { Name = extension.Name, Extension = new QlikSaasExtension { Name = extension.Name }, File = file };
        }

        /// <summary>
        /// A cloud extension (its zip file) as the Qlik Sense mode writes its own: the files of the
        /// zip as references under /extensions/Name/.
        /// </summary>
        private static QrsExtensionFull FromCloud(QlikSaasExtensionWithFile extension)
        {
            using (extension.File)
            using (var zip = new ZipArchive(extension.File, ZipArchiveMode.Read))
            {
                var name = extension.Extension.Name;
                var entries = zip.Entries.Where(x => x.Name != "");
                var references = entries.Select(x => new Reference
                {
                    externalPath = "/extensions/" + name + "/" + x.FullName,
                    Content = ReadStream(x.Open())
                }).ToArray();
                return new QrsExtensionFull
                {
                    Name = name,
                    qopsExtensionType = extension.qopsExtensionType,
                    tags = new List<Tag>(),
                    customProperties = new List<QopsCustomProperty>(),
                    references = references
                };
            }
        }

        private static ExtensionStream ReadStream(Stream content)
        {
            var stream = new ExtensionStream();
            using (content)
            {
                content.CopyTo(stream);
            }
            stream.Position = 0;
            return stream;
        }

        private static ExtensionStream ReadStream(string file)
        {
            var stream = new ExtensionStream();
            stream.Write(File.ReadAllBytes(file));
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// The items of the folder's .json files, but those ending in skip (their data files).
        /// </summary>
        protected List<T> ReadFolder<T>(string folder, string skip = "-Data.json")
        {
            var path = _rootPath + folder;
            if (!Directory.Exists(path))
            {
                return new List<T>();
            }
            return Directory.GetFiles(path, "*.json")
                .Where(x => skip == null || !x.EndsWith(skip))
                .Select(x => JsonConvert.DeserializeObject<T>(File.ReadAllText(x)))
                .ToList();
        }

        /// <summary>
        /// Whether a part (its .json or -Data.json file, or its folder) is among the changed files.
        /// </summary>
        private bool Changed(string part)
        {
            if (_changedFiles == null || _changedFiles.Contains("*"))
            {
                return true;
            }
            var path = Path.GetFullPath(_rootPath + part);
            return _changedFiles.Any(x =>
                x == path + ".json" ||
                x == path + "-Data.json" ||
                x.StartsWith(path + Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Maps the repository extension originName to the server extension targetName on this
        /// machine: Extensions/originName.local.json gets its properties under that name, and the
        /// next build goes to it. rootDir is the adapter's root.
        /// </summary>
        public IEnumerable<ExtensionResult> SetLocalExtension(string originName, string targetName, string rootDir, string host)
        {
            var extension = LoadExtensions(false, host, false).FirstOrDefault(x => x.Properties.Name == originName);
            if (extension == null)
            {
                Logger.LogError("Can`t find extension " + originName + " in the repository");
                return new[] { new ExtensionResult { Name = originName, Status = "Failed" } };
            }
            var local = extension.LocalProperties ?? extension.Properties;
            local.Name = targetName;
            WriteText(_rootPath + "Extensions/" + originName + ".local.json", JsonConvert.SerializeObject(local, Formatting.Indented));
            return new[] { new ExtensionResult { Name = originName, Status = "Done" } };
        }

        /// <summary>
        /// Renames the repository extension oldName to newName: its JSON and the name in it, its
        /// local JSON, its folder, and the files in it named after it (the name of an extension is
        /// that of its .qext file).
        /// </summary>
        public void RenameExtension(string oldName, string newName, string host)
        {
            var path = _rootPath + "Extensions/";
            var extension = JsonConvert.DeserializeObject<QrsExtensionFull>(File.ReadAllText(path + oldName + ".json"));
            extension.Name = newName;
            WriteText(path + newName + ".json", JsonConvert.SerializeObject(extension, Formatting.Indented));
            File.Delete(path + oldName + ".json");
            if (File.Exists(path + oldName + ".local.json"))
            {
                File.Move(path + oldName + ".local.json", path + newName + ".local.json");
            }
            Directory.Move(path + oldName, path + newName);
            foreach (var file in Directory.GetFiles(path + newName).Where(x => Path.GetFileNameWithoutExtension(x) == oldName))
            {
                File.Move(file, path + newName + "/" + newName + Path.GetExtension(file));
            }
            Logger.LogInformation("Renamed extension " + oldName + " to " + newName);
        }

        /// <summary>
        /// Writes the extensions as LegacyFileAdapter does (the cloud's, zip files, as the Qlik Sense
        /// mode's), each between the command's per-item hooks, the extension's JSON with the
        /// adapter's line endings.
        /// </summary>
        public override List<ExtensionResult> SaveExtensions(IEnumerable<QopsExtension> extensions, bool workWithApp, string server, HookHelper hookHelper = null)
        {
            var results = new List<ExtensionResult>();
            foreach (var item in extensions)
            {
                var extension = item is QlikSaasExtensionWithFile cloud ? FromCloud(cloud) : item;
                var file = _rootPath + "Extensions/" + (workWithApp ? extension.Name + "/" : "") + extension.Name + ".json";
                hookHelper?.StartBeforeScriptInLoop(extension.GetDictionary(Path.GetDirectoryName(file)));
                results.AddRange(base.SaveExtensions(new[] { extension }, workWithApp, server));
                WriteText(file, File.ReadAllText(file));
                hookHelper?.StartAfterScriptInLoop(extension.GetDictionary(Path.GetDirectoryName(file), "Done"));
            }
            return results;
        }

        /// <summary>
        /// The data connections of DataConnections/, each with its tags and custom properties per
        /// server.
        /// </summary>
        public IEnumerable<DataConnection> LoadDataConnections()
        {
            return ReadFolder<DataConnection>("DataConnections/", null);
        }

        /// <summary>
        /// Writes each data connection to DataConnections/Name.json, its tags and custom properties
        /// as those of host.
        /// </summary>
        public List<ExtensionResult> SaveDataConnections(IEnumerable<QrsDataConnectionFull> dataConnections, HookHelper hookHelper, string host)
        {
            return SaveEach("DataConnections/", dataConnections, hookHelper, x => x.ToQopsDataConnection(host));
        }

        public IEnumerable<QrsCustomProperty> LoadCustomProperties()
        {
            return ReadFolder<QrsCustomProperty>("CustomProperties/", null);
        }

        /// <summary>
        /// Writes each custom property definition to CustomProperties/Name.json.
        /// </summary>
        public List<ExtensionResult> SaveCustomProperties(IEnumerable<QrsCustomProperty> customProperties, HookHelper hookHelper)
        {
            return SaveEach("CustomProperties/", customProperties, hookHelper, x => x);
        }

        public IEnumerable<QlikSenseTag> LoadTags()
        {
            return ReadFolder<QlikSenseTag>("Tags/", null);
        }

        /// <summary>
        /// Writes each tag to Tags/Name.json.
        /// </summary>
        public List<ExtensionResult> SaveTagsFull(IEnumerable<QlikSenseTag> tags, HookHelper hookHelper)
        {
            return SaveEach("Tags/", tags, hookHelper, x => x);
        }

        /// <summary>
        /// The reload tasks of ReloadTasks/, each with its app and its tags and custom properties
        /// per server.
        /// </summary>
        public IEnumerable<ReloadTask> LoadReloadTasks()
        {
            return ReadFolder<ReloadTask>("ReloadTasks/", null);
        }

        /// <summary>
        /// Writes each reload task to ReloadTasks/Name.json, its tags and custom properties as those
        /// of host.
        /// </summary>
        public List<ExtensionResult> SaveReloadTasks(IEnumerable<QrsReloadTaskFull> reloadTasks, HookHelper hookHelper, string host)
        {
            return SaveEach("ReloadTasks/", reloadTasks, hookHelper, x => x.ToQopsReloadTask(host));
        }

        /// <summary>
        /// Writes toFile of each item to folder/(safe name).json, between the command's per-item
        /// hooks; one result per item.
        /// </summary>
        private List<ExtensionResult> SaveEach<T>(string folder, IEnumerable<T> items, HookHelper hookHelper, Func<T, object> toFile) where T : QlikSenseBaseOutputNoId
        {
            var path = _rootPath + folder;
            Directory.CreateDirectory(path);
            var results = new List<ExtensionResult>();
            foreach (var item in items)
            {
                hookHelper?.StartBeforeScriptInLoop(item.GetDictionary(path));
                WriteText(path + GetSafeFilename(item.Name) + ".json", JsonConvert.SerializeObject(toFile(item), Formatting.Indented));
                hookHelper?.StartAfterScriptInLoop(item.GetDictionary(path, "Done"));
                results.Add(item.GetActionResult("Done"));
            }
            Logger.LogInformation(" Written " + folder.TrimEnd('/'));
            return results;
        }

        /// <summary>
        /// Writes text with the adapter's line endings; as it is without one.
        /// </summary>
        private void WriteText(string file, string text)
        {
            if (_eol != null)
            {
                text = text.Replace("\r\n", "\n");
                text = _eol == EOLStyle.CRLF ? text.Replace("\n", "\r\n") : text;
            }
            File.WriteAllText(file, text);
        }
    }
}
