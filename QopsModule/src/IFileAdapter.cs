using QmsApi;
using QopsModule.Helpers;
using System.Collections.Generic;
using System.IO;
using System.Management.Automation;

namespace QopsModule
{
    /// <summary>
    /// Reads and writes the pieces of an app to local files, one method pair per object kind.
    /// </summary>
    public interface IFileAdapter
    {
        /// <summary>
        /// This function loads the complete qlik sense application from the qvf import file
        /// </summary>
        /// <param name="placeholders">The dictionary of placeholders and values</param>
        /// <param name="includeBookmarks">Flag to include root-leven bookmarks or not</param>
        /// <param name="allBookmarks">Flag to include private bookmarks or not</param>
        /// <returns>The complete qlik sense app</returns>
        QSApp Load(bool skipCustomProperties, Dictionary<string, string> placeholders, bool includeBookmarks, bool allBookmarks, string server, bool loadExtensions = true, bool verbose = true);

        /// <summary>
        /// This functions loads the dimensions from the qvf in its current json representation
        /// </summary>
        /// <returns>The list of dimensions</returns>
        IEnumerable<QsDimesion> LoadDimensions();

        /// <summary>
        /// This function the library content of qlik sense repository content library
        /// </summary>
        /// <returns>The list of library items</returns>
        IQsLibraryContentHelper LoadLibraryContents();

        /// <summary>
        /// This function loads the source configuration file
        /// </summary>
        /// <param name="prjPath">The path to the folder where the source-configuration.yaml needs to be saved</param>
        /// <returns>The source configuration file</returns>
        QSAppProperties LoadLocalProperties(string prjPath, bool verbose = true);

        /// <summary>
        /// This function loads the master objects from the qvf in their json representation
        /// </summary>
        /// <returns>The list of master objects</returns>
        IEnumerable<QsMasterObject> LoadMasterObjects();

        /// <summary>
        /// This function loads the measures from the json
        /// </summary>
        IEnumerable<QsMeasure> LoadMeasures();
        /// <summary>
        /// Unlike LoadLocalProperties, this overload takes no verbose flag.
        /// </summary>
        QSAppProperties LoadProperties(string prjPath);
        /// <summary>
        /// The caller owns the returned stream and must dispose it.
        /// </summary>
        Stream LoadQlikSenseLibraryContent(string name, string location);

        IEnumerable<QsSelection> LoadSelections();

        IEnumerable<QSSheetAndWidgets> LoadSheets();

        IEnumerable<QsSnapshot> LoadSnapshots();

        IEnumerable<QsStory> LoadStories();

        IEnumerable<QSVariable> LoadVariables();

        /// <summary>
        /// Writes every part of the app; the server value is passed through with it.
        /// </summary>
        void Save(QSApp app, string server);
        void SaveDimensions(IEnumerable<QsDimesion> dimesions);

        /// <summary>
        /// Returns one result per extension so callers can report each outcome; the hook helper is
        /// optional.
        /// </summary>
        List<ExtensionResult> SaveExtensions(IEnumerable<QopsExtension> extensions, bool workWithApp, string server, HookHelper hookHelper = null);

        void SaveLibraryContent(IQsLibraryContentHelper libraryContent);

        void SaveLocalProperties(QSAppProperties appProperties);

        void SaveMasterObjects(IEnumerable<QsMasterObject> qsMasterObjects);

        void SaveMeasures(IEnumerable<QsMeasure> measures);

        void SaveProperties(QSAppProperties appProperties);

        void SaveSelections(IEnumerable<QsSelection> selections);

        void SaveSheets(IEnumerable<QSSheetAndWidgets> sheets);

        void SaveSnapshots(IEnumerable<QsSnapshot> snapshots);

        void SaveStories(IEnumerable<QsStory> stories);

        void SaveVariables(IEnumerable<QSVariable> variables);
    }
}
