/*
 * Maps an app held in a QSApp to a project folder on disk and back. Load checks the folder, then
 * reads Script.qvs, App.json, App.local.json and one subfolder per object kind. Save clears those
 * subfolders and writes each kind back through its own Save method. Every path is built by
 * appending names to _rootPath, so the root must end in '/'. Dimensions, measures, master objects
 * and widgets are split into an Id.json descriptor and an Id-Data.json companion: save stores the
 * companion's file name in the descriptor, and load reads the companion back into the same
 * property.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using QopsModule.Helpers;

namespace QopsModule
{
    public class LegacyFileAdapter : IFileAdapter
    {
        /// <summary>
        /// Project root. It must end in '/' because every member appends subfolder and file names
        /// to it directly; Create and the static helpers normalise it, but the constructor takes it
        /// as given.
        /// </summary>
        public readonly string _rootPath;
        public Logger Logger;
        /// <summary>
        /// When set, Load stops after reading the script and both property files and returns only
        /// the two property sets.
        /// </summary>
        private readonly bool _loadOnlyProps;

        /// <summary>
        /// Stores the arguments unchanged, so pass a root ending in '/' or use Create, which
        /// normalises it.
        /// </summary>
        public LegacyFileAdapter(string rootPath, Logger logger, bool _loadOnlyProps = false)
        {
            _rootPath = rootPath;
            this.Logger = logger;
            this._loadOnlyProps = _loadOnlyProps;
        }

        public static LegacyFileAdapter Create(string prjPath, Logger loger)
        {
            // Backslashes become '/' and a trailing '/' is added, so 'C:\prj' becomes 'C:/prj/',
            // ready for the string concatenation used throughout.
            prjPath = prjPath.Replace("\\", "/");
            if (!prjPath.EndsWith("/"))
            {
                prjPath += "/";
            }
            return new LegacyFileAdapter(prjPath, loger, false);
        }

        /// <summary>
        /// Returns null when the folder is missing. Otherwise App.local.json wins when present.
        /// When it is absent or skipLocal is set, App.json is read instead, which throws if that
        /// file is missing too. The local file is still read before skipLocal is checked.
        /// </summary>
        public static QSAppProperties ReadAppJson(string prjPath, Logger logger, bool skipLocal = false)
        {
            prjPath = prjPath.Replace("\\", "/");
            if (!prjPath.EndsWith("/"))
            {
                prjPath += "/";
            }
            if (!Directory.Exists(prjPath))
            {
                return null;
            }
            var fa = new LegacyFileAdapter(prjPath, logger,false);
            QSAppProperties properites =fa.LoadLocalProperties(prjPath);
            if (properites == null|| skipLocal)
            {
                return new LegacyFileAdapter(prjPath,logger, false).LoadProperties(prjPath);
            }

            return properites;
        }

        /// <summary>
        /// Creates the project folder if needed, then delegates to the instance
        /// SaveLocalProperties, which writes nothing when app.LocalProperties is null.
        /// </summary>
        public static void SaveLocalProperties(QSApp app, string prjPath, Logger logger)
        {
            logger.LogInformation("Saving App.local.json");
            prjPath = prjPath.Replace("\\", "/");
            if (!prjPath.EndsWith("/"))
            {
                prjPath += "/";
            }
            if (!Directory.Exists(prjPath))
            {
                Directory.CreateDirectory(prjPath);
            }
            new LegacyFileAdapter(prjPath, logger, false).SaveLocalProperties(app.LocalProperties);
        }

        /// <summary>
        /// Throws ArgumentException for a missing root and InvalidPrjStructureException when
        /// App.json or Script.qvs is absent. CheckProjectStructure creates the other required
        /// folders first, so they need not exist beforehand, and each Load* method returns an empty
        /// collection for an absent folder.
        /// </summary>
        public virtual QSApp Load(bool skipCustomProperties, Dictionary<string, string> placeholders, bool includeBookmarks,
            bool allBookmarks, string server,bool loadExtensions=true, bool verbose=true)
        {
            if (!Directory.Exists(_rootPath))
            {
                throw new ArgumentException("Prj folder doesn`t exist: " + _rootPath);
            }

            if (verbose)
            {
                Logger.LogInformation("Working with -prj: " + _rootPath);
            }
            var pathToScrpit = _rootPath + "Script.qvs";
            if (!CheckProjectStructure(_rootPath))
            {
                throw new InvalidPrjStructureException("Structure of " + _rootPath + " is invalid");
            }

            // The script and both property sets are read even when only properties are requested.
            // LoadProperties throws if App.json cannot be read, while a missing App.local.json
            // just yields null.
            var script = File.ReadAllText(pathToScrpit);
            QSAppProperties properites = LoadProperties(_rootPath);
            QSAppProperties localProperties = LoadLocalProperties(_rootPath);

            if (_loadOnlyProps)
            {
                return new QSApp
                {
                    Properites = properites,
                    LocalProperties = localProperties,
                };
            }

            // The loaders do not depend on each other. LoadSelections also creates Selections/ if
            // it is absent, so loading leaves that folder behind.
            var variables = LoadVariables();
            var dimensions = LoadDimensions();
            var measures = LoadMeasures();
            var masterObjects = LoadMasterObjects();
            var stories = LoadStories();
            var snapshots = LoadSnapshots();
            var libraryContents = LoadLibraryContents();
            var selections = LoadSelections();
            // Extensions default to an empty array, so the app carries no null collection when
            // loadExtensions is false.
            IEnumerable<QopsExtension> exts = Array.Empty<QopsExtension>();
            if (loadExtensions)
            {
                exts = LoadExtensions(true, server);
            }

            var sheets = LoadSheets();
            return new QSApp
            {
                Properites = properites,
                LocalProperties = localProperties,
                Script = script,
                SheetAndWidgets = sheets,
                Variables = variables,
                Dimensions = dimensions,
                Measures = measures,
                MasterObjects = masterObjects,
                Extensions = exts,
                Stories = stories,
                Snapshots = snapshots,
                LibraryContent = libraryContents,
                Selections = selections
            };
        }

        /// <summary>
        /// Reads each top-level descriptor .json that is not a companion and deserialises it with
        /// GenericObjectPropertiesJsonConverter. PropertiesJson is then filled from the matching
        /// -Data.json. A descriptor without its companion is logged and left out of the result
        /// rather than failing the load.
        /// </summary>
        public virtual IEnumerable<QsDimesion> LoadDimensions()
        {
            string path = _rootPath + "Dimensions/";
            List<QsDimesion> dims = new List<QsDimesion>();
            if (Directory.Exists(path))
            {

                foreach (var file in Directory.GetFiles(path, "*", SearchOption.TopDirectoryOnly))
                {

                    //Dims
                    if (file.ToLower().EndsWith(".json") && !file.ToLower().EndsWith("-data.json"))
                    {
                        string json = File.ReadAllText(file);
                        QsDimesion dim = JsonConvert.DeserializeObject<QsDimesion>(json,
                            new GenericObjectPropertiesJsonConverter());
                        //Get prop json
                        string dataFile = file.Replace(".json", "-Data.json");
                        // The companion name replaces '.json' with '-Data.json', so
                        // 'Dimensions/abc.json' maps to 'Dimensions/abc-Data.json', the casing
                        // SaveDimensions writes. The lowercase filter above keeps companions from
                        // being read as descriptors.
                        if (!File.Exists(dataFile))
                        {
                            Logger.LogInformation("Cant get data of dimension " + dim.Name);
                            continue;
                        }
                        string datajson = File.ReadAllText(dataFile);
                        dim.PropertiesJson = datajson;
                        dims.Add(dim);
                    }
                }
            }

            return dims;
        }

        /// <summary>
        /// With workWithApp, each extension folder holds its descriptor as the first *.json
        /// directly inside it and its files under a subfolder named after the extension. Otherwise
        /// the descriptor sits beside the folder as FolderName.json and the files are the folder's
        /// contents. Folders without a descriptor are logged and skipped.
        /// </summary>
        public virtual IEnumerable<QopsExtension> LoadExtensions(bool workWithApp, string server)
        {
            string path = _rootPath + "Extensions/";
            List<QrsExtensionFull> extensions = new List<QrsExtensionFull>();
            if (Directory.Exists(path))
            {
                foreach (var extensionFolder in Directory.GetDirectories(path, "*", SearchOption.TopDirectoryOnly))
                {
                    string file;
                    if (workWithApp)
                    {
                        file = Directory.GetFiles(extensionFolder, "*.json", SearchOption.TopDirectoryOnly).FirstOrDefault();
                    }
                    else
                    {
                        file = path + Path.GetFileName(extensionFolder) + ".json";
                        if (!File.Exists(file))
                        {
                            file = null;
                        }
                    }
                    if (file == null)
                    {
                        Logger.LogInformation("Missing extension file: "+ extensionFolder);
                        continue;
                    }
                    var extension = JsonConvert.DeserializeObject<QrsExtensionFull>(File.ReadAllText(file));
                    //Get refs for ext
                    List<Reference> refsToUpload = new List<Reference>(100);
                    // EnsureInsideFolder throws IOException if the extension name would lead out
                    // of Extensions/. Every file below the chosen folder, at any depth, becomes a
                    // reference.
                    var extFolder = EnsureInsideFolder(path, extensionFolder.TrimEnd('/') + "/" + (workWithApp ? extension.Name + "/" : ""));
                    foreach (var extensionFileLocation in Directory.GetFiles(extFolder, "*", SearchOption.AllDirectories))
                    {
                        // Paths are made relative to the descriptor's directory and prefixed with
                        // '/extensions/'. In app mode, descriptor 'Extensions/Ext1/Ext1.json' and
                        // file 'Extensions/Ext1/Ext1/js/a.js' give '/extensions/Ext1/js/a.js';
                        // SaveExtensions reverses this mapping.
                        var externalReference = new Reference { externalPath = "/extensions/" + Path.GetRelativePath(Path.GetDirectoryName(file), extensionFileLocation).Replace("\\", "/") };
                        refsToUpload.Add(externalReference);
                    }

                    // The references carry only externalPath; this method reads no file content
                    // into them.
                    extension.references = refsToUpload.ToArray();
                    extensions.Add(extension);
                }
            }

            return extensions;
        }

        /// <summary>
        /// Builds the helper over an empty list and then appends one entry per file under each
        /// library subfolder. The helper is returned even when LibraryContent/ is missing.
        /// </summary>
        public IQsLibraryContentHelper LoadLibraryContents()
        {
            string path = _rootPath + "LibraryContent/";
            List<QsContentLibraryEntry> entries = new List<QsContentLibraryEntry>();
            var availableContentHelper = new QsLibraryContentFileHelper(entries, this);
            if (!Directory.Exists(path))
            {
                return availableContentHelper;
            }

            var libraryFolders = Directory.GetDirectories(path);
            foreach (var libraryFolder in libraryFolders)
            {
                var files = Directory.GetFiles(libraryFolder, "*", SearchOption.AllDirectories);
                foreach (var file in files)
                {
                    // Name is the file path with its library folder removed, and Location is the
                    // library folder name. For example, 'LibraryContent/Lib1/img/a.png' gives Name
                    // '/img/a.png' and Location 'Lib1'. The leading slash is trimmed again when
                    // the file is opened or saved.
                    entries.Add(new QsContentLibraryEntry() { Name = file.Replace(libraryFolder, "") , Location = libraryFolder.Replace(path, "")});
                }
            }
            return availableContentHelper;
        }

        /// <summary>
        /// Reads App.local.json from _rootPath; prjPath is only stamped onto the result, not used
        /// to locate the file. Returns null when the file is absent.
        /// </summary>
        public virtual QSAppProperties LoadLocalProperties(string prjPath, bool verbose = true)
        {
            string path = _rootPath + @"App.local.json";
            QSAppProperties properties = null;
            if (File.Exists(path))
            {
                if (verbose)
                {
                    Logger.LogInformation("Reading App.local.json");
                }

                properties = JsonConvert.DeserializeObject<QSAppProperties>(File.ReadAllText(path));
                properties.prjPath = prjPath;
            }

            return properties;
        }

        /// <summary>
        /// Uses the same descriptor-plus-companion scheme as LoadDimensions, but deserialises
        /// without a custom converter.
        /// </summary>
        public virtual IEnumerable<QsMasterObject> LoadMasterObjects()
        {
            string path = _rootPath + "MasterObjects/";
            List<QsMasterObject> masterObjects = new List<QsMasterObject>();
            if (Directory.Exists(path))
            {

                foreach (var file in Directory.GetFiles(path, "*", SearchOption.TopDirectoryOnly))
                {

                    if (file.ToLower().EndsWith(".json") && !file.ToLower().EndsWith("-data.json"))
                    {
                        string json = File.ReadAllText(file);
                        QsMasterObject masterObject = JsonConvert.DeserializeObject<QsMasterObject>(json);
                        //Get prop json
                        string dataFile = file.Replace(".json", "-Data.json");
                        if (!File.Exists(dataFile))
                        {
                            Logger.LogInformation("Cant get data of measure " + masterObject.Name);
                            continue;
                        }
                        string datajson = File.ReadAllText(dataFile);
                        masterObject.PropertiesJson = datajson;
                        masterObjects.Add(masterObject);
                    }
                }
            }

            return masterObjects;
        }

        /// <summary>
        /// Uses the same scheme as LoadMasterObjects for the Measures folder.
        /// </summary>
        public virtual IEnumerable<QsMeasure> LoadMeasures()
        {
            string path = _rootPath + "Measures/";
            List<QsMeasure> measures = new List<QsMeasure>();
            if (Directory.Exists(path))
            {

                foreach (var file in Directory.GetFiles(path, "*", SearchOption.TopDirectoryOnly))
                {

                    if (file.ToLower().EndsWith(".json") && !file.ToLower().EndsWith("-data.json"))
                    {
                        string json = File.ReadAllText(file);
                        QsMeasure measure = JsonConvert.DeserializeObject<QsMeasure>(json);
                        //Get prop json
                        string dataFile = file.Replace(".json", "-Data.json");
                        if (!File.Exists(dataFile))
                        {
                            Logger.LogInformation("Cant get data of measure " + measure.Name);
                            continue;
                        }
                        string datajson = File.ReadAllText(dataFile);
                        measure.PropertiesJson = datajson;
                        measures.Add(measure);
                    }
                }
            }

            return measures;
        }

        /// <summary>
        /// Unlike LoadLocalProperties, there is no existence check here, so a missing App.json
        /// surfaces as the exception from File.ReadAllText.
        /// </summary>
        public virtual QSAppProperties LoadProperties(string prjPath)
        {
            string path = _rootPath + @"App.json";
            QSAppProperties properties = JsonConvert.DeserializeObject<QSAppProperties>(File.ReadAllText(path));
            properties.prjPath = prjPath;
            return properties;
        }

        /// <summary>
        /// Resolves location and name under LibraryContent/ the same way SaveLibraryContent does,
        /// and throws IOException if the result escapes that folder. Returns an open read stream
        /// the caller must dispose, or null if the file does not exist.
        /// </summary>
        public Stream LoadQlikSenseLibraryContent(string name, string location)
        {
            var path = _rootPath + "LibraryContent/";
            var fullPath = EnsureInsideFolder(path, Path.Combine(path, location, name.Replace("\\", "/").Trim('/')));
            Logger.LogInformation(fullPath);
            return !File.Exists(fullPath) ? null : File.OpenRead(fullPath);
        }

        /// <summary>
        /// Creates Selections/ on every call, then returns an empty array when selections.json is
        /// absent.
        /// </summary>
        public IEnumerable<QsSelection> LoadSelections()
        {
            var path = _rootPath + "Selections/";
            Directory.CreateDirectory(path);
            var selectionPath = Path.Combine(path, "selections.json");
            if (!File.Exists(selectionPath)) return Array.Empty<QsSelection>();
            string json = File.ReadAllText(selectionPath);
            return JsonConvert.DeserializeObject<IEnumerable<QsSelection>>(json);
        }

        /// <summary>
        /// Only .json files with a same-named folder beside them are loaded, and a file without its
        /// folder is ignored. Each sheet folder must contain Properties.json, or the read throws.
        /// Widgets are loaded recursively from the Widgets subfolder.
        /// </summary>
        public virtual IEnumerable<QSSheetAndWidgets> LoadSheets()
        {
            string path = _rootPath + "Sheets/";

            List<QSSheetAndWidgets> sheets = new List<QSSheetAndWidgets>();

            if (Directory.Exists(path))
            {

                string[] sheetFiles = Directory.GetFiles(path, "*.json", SearchOption.TopDirectoryOnly);
                string[] folders = Directory.GetDirectories(path, "*", SearchOption.TopDirectoryOnly);
                foreach (var sheetFile in sheetFiles)
                {
                    //foreah sheet file if exist sheet folder
                    if (folders.Contains(sheetFile.Replace(".json", "")))
                    {
                        //Load sheet
                        string json = File.ReadAllText(sheetFile);
                        // The sheet folder is found below by the deserialised Sheet.Id, not by the
                        // file name. SaveSheets names both by Id, so they agree for projects it
                        // wrote.
                        QSSheetAndWidgets sheet = JsonConvert.DeserializeObject<QSSheetAndWidgets>(json);

                        //Load props
                        string sheetPath = path + sheet.Sheet.Id + "/";
                        string propsPath = sheetPath + "Properties.json";
                        string propsData = File.ReadAllText(propsPath);
                        var sheetProps = new QsSheetProperties()
                        {
                            Id = sheet.Sheet.Id,
                            PropertiesJson = propsData

                        };
                        sheet.SheetProperties = sheetProps;
                        //Load widgets
                        string widgetPath = sheetPath + "Widgets/";
                        var widgets = LoadQsWidget(widgetPath, Logger);
                        sheet.Widgets = widgets;
                        sheets.Add(sheet);
                    }
                }
            }


            return sheets;
        }

        /// <summary>
        /// Reads every top-level .json file as a snapshot. Snapshots have no -Data companion, and
        /// GenericBookmarkPropertiesJsonConverter is used here as on save.
        /// </summary>
        public IEnumerable<QsSnapshot> LoadSnapshots()
        {
            string path = _rootPath + "Snapshots/";
            List<QsSnapshot> snapshots = new List<QsSnapshot>();
            if (Directory.Exists(path))
            {

                foreach (var file in Directory.GetFiles(path, "*", SearchOption.TopDirectoryOnly))
                {

                    if (file.ToLower().EndsWith(".json"))
                    {
                        string json = File.ReadAllText(file);
                        QsSnapshot snapshot = JsonConvert.DeserializeObject<QsSnapshot>(json, new GenericBookmarkPropertiesJsonConverter());
                        snapshots.Add(snapshot);
                    }
                }
            }

            return snapshots;
        }

        /// <summary>
        /// Stories are single files; companion-named files are filtered out, and nothing reads
        /// them.
        /// </summary>
        public virtual IEnumerable<QsStory> LoadStories()
        {
            string path = _rootPath + "Stories/";
            List<QsStory> stories = new List<QsStory>();
            if (Directory.Exists(path))
            {

                foreach (var file in Directory.GetFiles(path, "*", SearchOption.TopDirectoryOnly))
                {

                    if (file.ToLower().EndsWith(".json") && !file.ToLower().EndsWith("-data.json"))
                    {
                        string json = File.ReadAllText(file);
                        QsStory story = JsonConvert.DeserializeObject<QsStory>(json,
                            new GenericObjectPropertiesJsonConverter());
                        stories.Add(story);
                    }
                }
            }

            return stories;
        }

        /// <summary>
        /// Every top-level file is parsed as a variable, whatever its extension.
        /// </summary>
        public virtual IEnumerable<QSVariable> LoadVariables()
        {
            string path = _rootPath + "Variables/";
            List<QSVariable> variableList = new List<QSVariable>();
            if (Directory.Exists(path))
            {


                foreach (var file in Directory.GetFiles(path, "*", SearchOption.TopDirectoryOnly))
                {

                    string json = File.ReadAllText(file);
                    QSVariable variable = JsonConvert.DeserializeObject<QSVariable>(json);
                    variableList.Add(variable);
                }
            }

            return variableList;
        }

        /// <summary>
        /// Deletes the listed subfolders recursively, plus App.json and Script.qvs, then rewrites
        /// the project. LibraryContent/ is not in the list, so its existing files stay and
        /// same-named ones are overwritten. The per-kind Save methods rewrite fields of the passed
        /// objects (PropertiesJson, WidgetJson, Widgets, references), so the app does not keep its
        /// loaded content after saving.
        /// </summary>
        public virtual void Save(QSApp app, string server)
        {
            if (Directory.Exists(_rootPath))
            {
                try
                {
                    var skipFolders = new string[]
                    {
                        Path.Combine(_rootPath, "Sheets"),
                        Path.Combine(_rootPath, "Dimensions"),
                        Path.Combine(_rootPath, "Extensions"),
                        Path.Combine(_rootPath, "MasterObjects"),
                        Path.Combine(_rootPath, "Stories"),
                        Path.Combine(_rootPath, "Measures"),
                        Path.Combine(_rootPath, "Variables"),
                        Path.Combine(_rootPath, "Selections"),
                        Path.Combine(_rootPath, "Snapshots"),
                    };
                    foreach (var dirPath in skipFolders)
                    {
                        if (Directory.Exists(dirPath))
                        {
                            Directory.Delete(dirPath, true);
                        }
                    }
                    
                    File.Delete(Path.Combine(_rootPath, "App.json"));
                    if (File.Exists(Path.Combine(_rootPath, "App.Local.json")))
                    {
                        File.Delete(Path.Combine(_rootPath, "App.json"));
                    }
                    File.Delete(Path.Combine(_rootPath, "Script.qvs"));
                }
                catch (Exception ex)
                {
                    // This exact message is mapped to an exception saying the folder is open in
                    // the file explorer; any other failure is rethrown.
                    if (ex.Message == "The directory is not empty")
                    {
                        throw new Exception("Cannot delete existing folder because it`s open in explorer.");
                    }

                    throw ex;
                }
            }
            // Recreates the root, or creates it on a first save, since the deletion above only ran
            // when the root already existed.
            Directory.CreateDirectory(_rootPath);
            var pathToScrpit = _rootPath + "Script.qvs";


            // A null script is written as an empty file, so the structure check in Load, which
            // needs Script.qvs, still passes.
            File.WriteAllText(pathToScrpit, app.Script ?? "");
            Logger.LogInformation(" Written script");


            SaveProperties(app.Properites);
            SaveLocalProperties(app.LocalProperties);
            SaveVariables(app.Variables);
            SaveDimensions(app.Dimensions);
            SaveMeasures(app.Measures);
            SaveMasterObjects(app.MasterObjects);
            SaveStories(app.Stories);
            SaveExtensions(app.Extensions, true, server);
            SaveSheets(app.SheetAndWidgets);
            SaveSnapshots(app.Snapshots);
            SaveLibraryContent(app.LibraryContent);
            SaveSelections(app.Selections);
        }

        /// <summary>
        /// Writes each dimension's PropertiesJson to Id-Data.json, then sets the property to
        /// './Id-Data.json' before serialising the descriptor. The descriptor therefore holds a
        /// file reference, and the passed object is left pointing at it. LoadDimensions reverses
        /// this.
        /// </summary>
        public virtual void SaveDimensions(IEnumerable<QsDimesion> dimesions)
        {
            var path = _rootPath + "Dimensions/";
            Directory.CreateDirectory(path);
            foreach (var dimesion in dimesions)
            {
                var propPath = path + dimesion.Id + ".json";
                var propDataPath = path + dimesion.Id + "-Data.json";
                File.WriteAllText(propDataPath, dimesion.PropertiesJson);
                dimesion.PropertiesJson = "./" + dimesion.Id + "-Data.json";
                File.WriteAllText(propPath, JsonConvert.SerializeObject(dimesion, Formatting.Indented));
            }

            Logger.LogInformation(" Written dimesions");
          }

        /// <summary>
        /// Each item must be a QrsExtensionFull. With workWithApp, files for extension 'Ext1' go
        /// under Extensions/Ext1/ and the descriptor to Extensions/Ext1/Ext1.json; otherwise files
        /// and descriptor go directly under Extensions/. Returns a 'Done' result per extension. A
        /// write failure is logged and rethrown, and extensions written before it stay on disk.
        /// </summary>
        public virtual List<ExtensionResult> SaveExtensions(IEnumerable<QopsExtension> extensions, bool workWithApp, string server, HookHelper hookHelper = null)
        {
            string path = _rootPath + "Extensions/";
            Directory.CreateDirectory(path);
            List<ExtensionResult> results = new List<ExtensionResult>();
            foreach (var _ext in extensions)
            {
                var ext = _ext as QrsExtensionFull;

                string foldersPath;
                if (workWithApp)
                {
                    foldersPath = path + ext.Name + "/";
                }
                else
                {
                    foldersPath = path;
                }
                EnsureInsideFolder(path, foldersPath);
                Directory.CreateDirectory(foldersPath);
                foreach (var extFile in ext.references)
                {
                    var localfilePath = extFile.externalPath.Replace("/extensions/", "");
                    // Strips '/extensions/' and the file name, so '/extensions/Ext1/js/a.js' with
                    // foldersPath 'Extensions/Ext1/' yields directory 'Extensions/Ext1/Ext1/js/'.
                    // The path must contain a '/' after the prefix, as the paths LoadExtensions
                    // builds do.
                    localfilePath = foldersPath + localfilePath.Substring(0, localfilePath.LastIndexOf("/")) + "/";
                    var fileName = extFile.externalPath.Replace("/extensions/", "");
                    // Both the directory and the file path are checked against foldersPath and
                    // throw IOException if they resolve outside it.
                    EnsureInsideFolder(foldersPath, localfilePath);
                    EnsureInsideFolder(foldersPath, Path.Combine(foldersPath, fileName));
                    try
                    {
                        Directory.CreateDirectory(localfilePath);
                        if (!Directory.Exists(localfilePath))
                        {
                            throw new DirectoryNotFoundException("Didnt manage to create directory.");
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogInformation(localfilePath);
                        throw ex;
                    }
                    try
                    {

                        using (var file = File.Create(Path.Combine(foldersPath, fileName)))
                        {
                            // Copies the reference stream from its current position; unlike
                            // SaveLibraryContent, it does not rewind first.
                            extFile.Content.CopyTo(file);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogInformation(ext.Name);
                        Logger.LogInformation(extFile.externalPath);
                        Logger.LogInformation(Path.Combine(foldersPath, fileName));
                        throw ex;
                    }
                }
                // References are cleared before serialising, so the descriptor stores no file
                // list; LoadExtensions rebuilds the list by scanning the folder.
                ext.references = new Reference[] { };
                var propPath = EnsureInsideFolder(path, foldersPath + ext.Name + ".json");
                File.WriteAllText(propPath, JsonConvert.SerializeObject(ext, Formatting.Indented));
                results.Add(ext.GetActionResult("Done"));
            }

            Logger.LogInformation(" Written extensions");
            return results;
        }

        /// <summary>
        /// Writes each entry to LibraryContent/Location/Name and creates the folders in between.
        /// Name has backslashes turned into '/' and leading or trailing slashes trimmed, so
        /// '/img/a.png' under 'Lib1' lands at LibraryContent/Lib1/img/a.png. Paths that escape
        /// LibraryContent/ throw IOException.
        /// </summary>
        public void SaveLibraryContent(IQsLibraryContentHelper libraryContent)
        {
            var path = _rootPath + "LibraryContent/";
            Directory.CreateDirectory(path);
            var entries = libraryContent.GetContentLibraryEntries();
            foreach (var el in entries)
            {
                var fullPath = EnsureInsideFolder(path, Path.Combine(path, el.Location, el.Name.Replace("\\", "/").Trim('/')));
                Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
                using (var file = File.Create(fullPath))
                {
                    // Rewinds the stream so content that was already read once is still copied in
                    // full.
                    el.Content.Seek(0, SeekOrigin.Begin);
                    el.Content.CopyTo(file);
                }
            }

            Logger.LogInformation(" Written library contents");
        }

        /// <summary>
        /// Does nothing when appProperties is null, leaving any existing App.local.json in place.
        /// </summary>
        public virtual void SaveLocalProperties(QSAppProperties appProperties)
        {
            string path = Path.Combine(_rootPath, "App.local.json");

            if (appProperties != null)
            {
                File.WriteAllText(path, JsonConvert.SerializeObject(appProperties, Formatting.Indented));
                Logger.LogInformation(" Written local app info");
            }
        }
        /// <summary>
        /// Uses the same data-companion layout as SaveDimensions, in MasterObjects/.
        /// </summary>
        public virtual void SaveMasterObjects(IEnumerable<QsMasterObject> qsMasterObjects)
        {
            var path = _rootPath + "MasterObjects/";
            Directory.CreateDirectory(path);
            foreach (var masterObject in qsMasterObjects)
            {
                var propPath = path + masterObject.Id + ".json";
                var propDataPath = path + masterObject.Id + "-Data.json";
                File.WriteAllText(propDataPath, masterObject.PropertiesJson);
                masterObject.PropertiesJson = "./" + masterObject.Id + "-Data.json";
                File.WriteAllText(propPath, JsonConvert.SerializeObject(masterObject, Formatting.Indented));
            }

            Logger.LogInformation(" Written measures");
        }

        /// <summary>
        /// Uses the same layout in Measures/. Files are named by Id, so two measures with one Id
        /// overwrite each other.
        /// </summary>
        public virtual void SaveMeasures(IEnumerable<QsMeasure> measures)
        {
            var path = _rootPath + "Measures/";
            Directory.CreateDirectory(path);
            foreach (var measure in measures)
            {
                var propPath = path + measure.Id + ".json";
                var propDataPath = path + measure.Id + "-Data.json";
                File.WriteAllText(propDataPath, measure.PropertiesJson);
                measure.PropertiesJson = "./" + measure.Id + "-Data.json";
                File.WriteAllText(propPath, JsonConvert.SerializeObject(measure, Formatting.Indented));
            }

            Logger.LogInformation(" Written measures");
        }

        /// <summary>
        /// Always rewrites App.json, the file Load requires.
        /// </summary>
        public virtual void SaveProperties(QSAppProperties appProperties)
        {
            string path = Path.Combine(_rootPath, "App.json");
            File.WriteAllText(path, JsonConvert.SerializeObject(appProperties, Formatting.Indented));
            Logger.LogInformation(" Written app info");
        }

        /// <summary>
        /// Sorted by Field so the file content does not depend on the input order.
        /// </summary>
        public virtual void SaveSelections(IEnumerable<QsSelection> selections)
        {
            var path = _rootPath + "Selections/";
            Directory.CreateDirectory(path);
            var selectionPath = Path.Combine(path, "selections.json");
            File.WriteAllText(selectionPath, JsonConvert.SerializeObject(selections.OrderBy(x => x.Field), Formatting.Indented));
        }

        /// <summary>
        /// Sheets lacking Sheet or Widgets are skipped silently, and SheetProperties must be set.
        /// Each sheet gets Id.json plus an Id folder holding Properties.json and a Widgets tree,
        /// the layout LoadSheets expects.
        /// </summary>
        public virtual void SaveSheets(IEnumerable<QSSheetAndWidgets> sheets)
        {
            string path = _rootPath + "Sheets/";
            Directory.CreateDirectory(path);
            foreach (QSSheetAndWidgets sheet in sheets)
            {
                if (sheet != null && sheet.Sheet != null && sheet.Widgets != null)
                {

                    var folder = path + sheet.Sheet.Id + "/";
                    Directory.CreateDirectory(folder);
                    //save props
                    string propsPath = folder + "Properties.json";
                    File.WriteAllText(propsPath, sheet.SheetProperties.PropertiesJson);
                    //save widgets
                    string widgetsPath = folder + "Widgets" + "/";
                    Directory.CreateDirectory(widgetsPath);
                    foreach (QSWidget qsWidget in sheet.Widgets)
                    {
                        SaveQsWidget(qsWidget, widgetsPath);
                    }

                    //Clean sheet
                    sheet.Widgets = new QSWidget[] { };
                    // Widgets were cleared just before, so Id.json holds only the sheet itself;
                    // the widgets exist on disk only in the Widgets folder.
                    File.WriteAllText(path + sheet.Sheet.Id + ".json", JsonConvert.SerializeObject(sheet, Formatting.Indented));
                }
            }

            Logger.LogInformation(" Written sheets and widgets");
        }

        /// <summary>
        /// Each snapshot file is named by Properties.Info.Id, so that chain must be non-null.
        /// </summary>
        public virtual void SaveSnapshots(IEnumerable<QsSnapshot> snapshots)
        {
            var path = _rootPath + "Snapshots/";
            Directory.CreateDirectory(path);
            foreach (var snapshot in snapshots)
            {
                var propPath = path + snapshot.Properties.Info.Id + ".json";
                File.WriteAllText(propPath, JsonConvert.SerializeObject(snapshot, Formatting.Indented, new GenericBookmarkPropertiesJsonConverter()));
            }

            Logger.LogInformation(" Written snapshots");
        }

        /// <summary>
        /// Stories are written whole, one Id.json each, with no data companion.
        /// </summary>
        public virtual void SaveStories(IEnumerable<QsStory> stories)
        {
            var path = _rootPath + "Stories/";
            Directory.CreateDirectory(path);
            foreach (var story in stories)
            {
                var propPath = path + story.Id + ".json";
                File.WriteAllText(propPath, JsonConvert.SerializeObject(story, Formatting.Indented));
            }

            Logger.LogInformation(" Written stories");
        }

        /// <summary>
        /// Files are named by variable Name, not Id, so two variables with one name overwrite each
        /// other.
        /// </summary>
        public virtual void SaveVariables(IEnumerable<QSVariable> variables)
        {
            string path = _rootPath + "Variables/";
            Directory.CreateDirectory(path);
            foreach (QSVariable variable in variables)
            {
                File.WriteAllText(path + variable.Name + ".json", JsonConvert.SerializeObject(variable, Formatting.Indented));
            }

            Logger.LogInformation(" Written vars");
        }

        /// <summary>
        /// Creates any missing Variables, Sheets, Dimensions, Measures and Extensions folders
        /// before checking. In practice the result therefore hinges on App.json and Script.qvs
        /// existing.
        /// </summary>
        private static bool CheckProjectStructure(string path)
        {
            string pathToScrpit = path + "Script.qvs"; //File
            string pathToAppJson = path + "App.json"; //File
            string varFolder = path + "Variables/";
            string sheetsFolder = path + "Sheets/"; //widgets (Data - JSON, not Data - csv)
            string dimFolder = path + "Dimensions/";
            string measuresFolder = path + "Measures/";
            string extsFolder = path + "Extensions/";

            CreateFoldersIfNotExists(varFolder, sheetsFolder, dimFolder, measuresFolder, extsFolder);


            if (File.Exists(pathToAppJson) &&
                File.Exists(pathToScrpit) &&
                Directory.Exists(varFolder) &&
                Directory.Exists(sheetsFolder) &&
                Directory.Exists(dimFolder) &&
                Directory.Exists(measuresFolder) &&
                Directory.Exists(extsFolder)
            )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Resolves both paths to absolute form and throws IOException unless the candidate starts
        /// with the base plus a separator, compared case-insensitively. The separator stops
        /// 'Extensions2' from passing for 'Extensions'. For example, base 'P/Extensions/' and
        /// candidate 'P/Extensions/../App.json' resolve to 'P/App.json' and throw. Returns the
        /// candidate as given, not its absolute form.
        /// </summary>
        private static string EnsureInsideFolder(string baseFolder, string candidate)
        {
            var fullBase = Path.GetFullPath(baseFolder);
            if (!fullBase.EndsWith("\\") && !fullBase.EndsWith("/"))
            {
                fullBase += Path.DirectorySeparatorChar;
            }
            var fullCandidate = Path.GetFullPath(candidate);
            if (!fullCandidate.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("Path is outside of folder " + baseFolder + ": " + candidate);
            }
            return candidate;
        }

        private static void CreateFoldersIfNotExists(params string[] pathes)
        {
            foreach (var path in pathes)
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
        }

        /// <summary>
        /// Loads every widget descriptor in the folder, skipping names that end in 'data.json'.
        /// Each one's -Data.json companion is read into WidgetJson, and the Id subfolder is
        /// searched recursively for children. A missing companion drops that widget and its
        /// children, with a log line. An absent folder yields an empty list, which ends the
        /// recursion.
        /// </summary>
        private static List<QSWidget> LoadQsWidget(string path, Logger Logger)
        {
            List<QSWidget> widgets = new List<QSWidget>();
            if (!Directory.Exists(path))
            {
                return widgets;
            }

            foreach (var file in Directory.GetFiles(path, "*.json", SearchOption.TopDirectoryOnly))
            {
                if (!file.ToLower().EndsWith("data.json"))
                {
                    string widgetJson = File.ReadAllText(file);
                    QSWidget widget = JsonConvert.DeserializeObject<QSWidget>(widgetJson);
                    //get widget props
                    var propsJsonFile = file.Replace(".json", "-Data.json");
                    if (!File.Exists(propsJsonFile))
                    {
                        Logger.LogInformation("Cant get data of widget " + propsJsonFile);
                        continue;
                    }
                    string propsJson = File.ReadAllText(propsJsonFile);
                    widget.WidgetJson = propsJson;

                    var newPath = path + widget.Id + "/";

                    var children = LoadQsWidget(newPath, Logger);
                    widget.Children = children;
                    widgets.Add(widget);
                }
            }

            return widgets;
        }

        /// <summary>
        /// Children are written first, into a subfolder named by the parent Id, so child C1 of W1
        /// lands at Widgets/W1/C1.json, mirroring LoadQsWidget. Children must not be null.
        /// WidgetJson is then written to Id-Data.json and replaced by that file name before the
        /// descriptor is serialised.
        /// </summary>
        private static void SaveQsWidget(QSWidget widget, string path)
        {
            foreach (var child in widget.Children)
            {
                string childFolder = path + widget.Id + "/";
                if (!Directory.Exists(childFolder))
                {
                    Directory.CreateDirectory(childFolder);
                }

                SaveQsWidget(child, childFolder);
            }

            var widgetFile = path + widget.Id + ".json";
            var dataFile = path + widget.Id + "-Data.json";
            File.WriteAllText(dataFile, widget.WidgetJson);
            widget.WidgetJson = widget.Id + "-Data.json";
            File.WriteAllText(widgetFile, JsonConvert.SerializeObject(widget, Formatting.Indented));
        }
    }
}
