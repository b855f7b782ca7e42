/*
 * Connects to a cloud tenant with the configured URL and API key and runs the module's app actions
 * against it: listing, building from project folders, exporting into folders, publishing,
 * reloading and removing apps, plus handling data connections and extensions. Most public actions
 * start with ConnectProtected, create a QlikSaasHelper for tenant calls, and narrow the tenant's
 * apps or the project folders with filters. Per-app loops wrap each app in before and after hook
 * scripts and collect "Done" or "Failed" results. BuildDocuments picks a target app through
 * GetCurrentAppId, writes every part of the project into it with inherited setters and
 * SetAppSheets, then saves, optionally publishes and reloads. PrepareDocuments runs the other way,
 * reading an opened app and saving it into its folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Newtonsoft.Json;
using QmsApi;
using QopsModule.Dtos;
using QopsModule.Dtos.QlikSense;
using QopsModule.Helpers;
using Qlik.Engine;
using Qlik.Sense.Client;
using Qlik.Sense.JsonRpc;

namespace QopsModule
{
    /// <summary>
    /// Cloud-tenant implementation of the QopsActions operations; it holds no state of its own
    /// beyond the inherited Config, Cmdlet and Logger.
    /// </summary>
    internal class QlikSaasActions : QopsActions
    {
        /// <summary>
        /// Only stores the collaborators in the inherited properties; no connection is opened until
        /// an action calls ConnectProtected.
        /// </summary>
        public QlikSaasActions(QopsCmdlet cmdlet, QopsConfig config, Logger logger) {
            Config = config;
            Cmdlet = cmdlet;
            Logger = logger;
        }

        /// <summary>
        /// Lists the tenant apps that match at least one filter and remembers the filter for later
        /// use in Config.Filter and the static QopsGetApps fields. If the connection fails, the
        /// exception is logged and an empty list is returned, so callers get no error.
        /// </summary>
        public override List<IAppInfo> ShowApps(string RootDir, string[] filters) {
            QcsLocation location;
            try {
                location = this.ConnectProtected();
            }
            catch (Exception ex) {
                Logger.LogException(ex);
                return new List<IAppInfo>();
            }

            QlikSaasHelper qlikHelper = new QlikSaasHelper(Config, Logger, Cmdlet);
            Logger.LogInformation("Searching for apps: ");
            IEnumerable<SenseAppInfo> apps = qlikHelper.GetAllSenseAppsInfo(location);
            Logger.LogDebug("Getting filters");
            // This is a lazy query, so the filter strings are parsed again with
            // AppFilter.FromString every time it is enumerated: in the logging loop, inside the
            // Where below, and in the All check and the Join at the end.
            var senseFilters = filters.Select(x => AppFilter.FromString(x));
            Logger.LogInformation("Applied filters: ");
            foreach (AppFilter filter in senseFilters) {
                Logger.LogInformation(filter.ToStringSaas());
            }
            Logger.LogInformation("");
            // Filters are combined with OR and the four fields inside one filter with AND. An app
            // whose name matches one filter but whose space does not is kept only if some other
            // filter matches all four of its fields.
            IEnumerable<SenseAppInfo> appResult = apps.Where(x => senseFilters.Any(f => 
                  x.Id.IsMatch(f.Id) 
                  && x.Name.IsMatch(f.Name) 
                  && x.Owner.name.IsMatch(f.Owner) 
                  && x.Stream.IsMatch(f.Stream)));

            // appResult is also lazy, so Any, each Count and the logging loop each run the filter
            // over apps again.
            if (!appResult.Any()) {
                Logger.LogInformation("Nothing found.");
                // With no match, the remembered selection is cleared in both Config.Filter and the
                // static SavedApps. SavedAppsCount is left as it was.
                Config.Filter = QopsModuleCommands.QopsGetApps.SavedApps = "";
                
                return new List<IAppInfo>();
            }

            Logger.LogInformation($"Available applications: {appResult.Count()}");

            foreach (SenseAppInfo cloudAppInfo in appResult) {
                Logger.LogDebug(
                    $"{cloudAppInfo.Id}   | {cloudAppInfo.Name}  |  {cloudAppInfo.Stream}   |  {cloudAppInfo.Owner.name}");
            }

            // When every filter is empty the remembered filter becomes "*". Otherwise the filters
            // are joined with ";" through each AppFilter's string form.
            if (senseFilters.All(x => x.IsEmpty)) {
                Config.Filter = "*";
            }
            else {
                Config.Filter = String.Join(";", senseFilters);
            }

            QopsModuleCommands.QopsGetApps.SavedApps = Config.Filter;
            QopsModuleCommands.QopsGetApps.SavedAppsCount = appResult.Count();
            return appResult.Select(x => x as IAppInfo).ToList();
        }

        /// <summary>
        /// Reads data connection definitions from rootDir with the cloud file adapter, keeps those
        /// whose name matches any filter name, and passes them with sortFilter to the helper, which
        /// creates them. No engine connection is opened here.
        /// </summary>
        public override IEnumerable<ExtensionResult> BuildDataConnections(
            IEnumerable<ExtesionFilter> filters, string sortFilter, string rootDir) {
            var qlikHelper = new QlikSaasHelper(Config, Logger, Cmdlet);
            var fileAdapter = QlikCloudFileAdapter.Create(rootDir, Logger);
            var dataconnections = fileAdapter.LoadDataConnections();
            Logger.LogDebug($"Loaded {dataconnections.Count()} data connections ");
            // The Where is deferred and runs when the helper enumerates the sequence. An empty
            // filter list keeps nothing, because Any over no filters is false.
            dataconnections = dataconnections.Where(x => filters.Any(f => x.Name.IsMatch(f.Name)));

            return qlikHelper.CreateDataConnections(dataconnections, sortFilter);
        }

        /// <summary>
        /// Loads the extension definitions stored under rootDir for the configured host, keeps
        /// those whose name matches any filter, and uploads them through the helper. The helper's
        /// results are returned unchanged.
        /// </summary>
        public override IEnumerable<ExtensionResult> BuildExtensions(
            IEnumerable<ExtesionFilter> filters, string sortFilter, string rootDir, 
            bool skipCustomProperties, bool publish) {
            var qlikHelper = new QlikSaasHelper(Config, Logger, Cmdlet);
            var fileAdapter = QlikCloudFileAdapter.Create(rootDir, Logger);
            var extensions = fileAdapter.LoadExtensions(false, Config.GetHost());
            Logger.LogDebug($"Loaded {extensions.Count()} extensions ");
            extensions = extensions.Where(x => filters.Any(f => x.Name.IsMatch(f.Name)));

            return qlikHelper.CreateExtensions(extensions);
        }

        /// <summary>
        /// Chooses the tenant app that a build writes into and sets createdNewApp to true whenever
        /// a new empty app is created. There are three cases: publish mode, projects without local
        /// properties (looked up by Properites.Id), and projects with local properties (looked up
        /// by LocalProperties.Id). The caller uses createdNewApp to force a full, non-in-place
        /// write.
        /// </summary>
        private IAppIdentifier GetCurrentAppId(QlikSaasHelper qlikHelper,
                                               QcsLocation location,
                                               QSApp qsApp,
                                               bool inplace, bool publish,
                                               string currentOwner, ref bool createdNewApp) {

            // In publish mode the app that was found is never written to directly. It is either
            // copied (in place) or replaced by a new app named after the project, and PublishApp
            // later moves the result into the space.
            if (publish) {
                IAppIdentifier currentInstance;
                // For a project marked as published in a space, the existing instance is found by
                // name plus space, not by id. When several apps match, an error is logged and the
                // first is used anyway.
                if (qsApp.Properites.Space != null && qsApp.Properites.Published) {
                    var apps = qlikHelper.GetAllSenseAppsInfo(location).Where(x =>
                        x.Name == qsApp.Properites.Name && x.Stream == qsApp.Properites.Space);
                    if (apps.Count() > 1) {
                        Logger.LogError(
                            $"There are more than one app in space {qsApp.Properites.Space} with name {qsApp.Properites.Name}");
                    }

                    // Null when no app matched, which leaves currentInstanceInfo null and forces
                    // the create branch below.
                    currentInstance = apps.FirstOrDefault()?.AppId;
                }
                else {
                    currentInstance = location.GetAppIdentifiers(qlikHelper).
                        Where(x =>
                                  x.AppId == qsApp.Properites.Id).FirstOrDefault();
                }

                var currentInstanceInfo = currentInstance?.GetSenseAppInfo(qlikHelper);

                IAppIdentifier nextInstance = null;
                location.GetAppIdentifiers(qlikHelper);
                // An in-place build copies the existing app and looks the copy up by id in a
                // freshly fetched identifier list. createdNewApp stays false here, so the caller
                // still treats the copy as an in-place target.
                if (inplace && currentInstanceInfo != null) {
                    var appCopyId = qlikHelper.CopyApp(currentInstanceInfo.Id);
                    nextInstance = location.GetAppIdentifiers(qlikHelper).FirstOrDefault(x => x.AppId.IsMatch(appCopyId));
                    Logger.LogInformation($"Created new app: {nextInstance.AppName}({nextInstance.AppId})");
                }
                else {
                    // Without an existing instance, or when not building in place, a new app is
                    // created with the project name and the caller is told it is new.
                    nextInstance = qlikHelper.CreateAppWithName(qsApp.Properites.Name, location);
                    Logger.LogInformation($"Created new app: {nextInstance.AppName}({nextInstance.AppId})");
                    createdNewApp = true;
                }
                return nextInstance;
            }

            // Without a local properties file, the id stored in the project's own properties
            // identifies the existing app.
            if (qsApp.LocalProperties == null) {
                IAppIdentifier mainInstance = location.GetAppIdentifiers(qlikHelper).Where(x =>
                    x.AppId == qsApp.Properites.Id).FirstOrDefault();
                IAppIdentifier nextInstance = null;
                var currentInstanceInfo = mainInstance == null ? null : mainInstance.GetSenseAppInfo(qlikHelper);
                var appIdenfifiers = location.GetAppIdentifiers(qlikHelper);
                if (currentInstanceInfo == null) {
                    nextInstance = qlikHelper.CreateAppWithName(qsApp.Properites.Name, location);
                    Logger.LogInformation($"Created new app: {nextInstance.AppName}({nextInstance.AppId})");
                    createdNewApp = true;
                }
                else {
                    // An existing app is reused only when it is unpublished and owned by
                    // currentOwner. A published app, or one owned by someone else, gets a new app
                    // with the same name, so the build never writes over it.
                    if (currentInstanceInfo.Published || currentInstanceInfo.Owner.ownerId != currentOwner) {
                        nextInstance = qlikHelper.CreateAppWithName(currentInstanceInfo.Name, location);
                        Logger.LogInformation($"Created new app: {nextInstance.AppName}({nextInstance.AppId})");
                        createdNewApp = true;
                    }
                    else {
                        // Reuse case: the identifier for the existing app is taken from the list
                        // by matching its id with IsMatch.
                        nextInstance = appIdenfifiers.FirstOrDefault(x =>
                                                                         x.AppId.IsMatch(currentInstanceInfo.Id));
                        Logger.LogInformation($"Found existing app:  {nextInstance.AppName}({nextInstance.AppId})");
                    }
                }
                return nextInstance;
            }

            else {
                // Same decision as the branch above, except that the id saved in the local
                // properties takes the place of Properites.Id when looking for the existing app.
                IAppIdentifier mainInstance = location.GetAppIdentifiers(qlikHelper).Where(x =>
                    x.AppId == qsApp.LocalProperties.Id).FirstOrDefault();
                IAppIdentifier nextInstance = null;
                var currentInstanceInfo = mainInstance == null ? null : mainInstance.GetSenseAppInfo(qlikHelper);
                var appIdenfifiers = location.GetAppIdentifiers(qlikHelper);
                if (currentInstanceInfo == null) {
                    nextInstance = qlikHelper.CreateAppWithName(qsApp.Properites.Name, location);
                    Logger.LogInformation($"Created new app: {nextInstance.AppName}({nextInstance.AppId})");
                    createdNewApp = true;
                }
                else {
                    if (currentInstanceInfo.Published || currentInstanceInfo.Owner.ownerId != currentOwner) {
                        nextInstance = qlikHelper.CreateAppWithName(currentInstanceInfo.Name, location);
                        Logger.LogInformation($"Created new app: {nextInstance.AppName}({nextInstance.AppId})");
                        createdNewApp = true;
                    }
                    else {
                        nextInstance = appIdenfifiers.FirstOrDefault(x =>
                                                                         x.AppId.IsMatch(currentInstanceInfo.Id));
                        Logger.LogInformation($"Found existing app:  {nextInstance.AppName}({nextInstance.AppId})");
                    }
                }
                return nextInstance;
            }
        }

        /// <summary>
        /// Replaces the app's sheets with those from the project. For an existing app it first
        /// removes sheets that the project no longer has, then rebuilds each sheet flagged
        /// ShouldProcess: it removes the old copy with the same id, creates the sheet, adds its
        /// widgets and publishes it if the project says so. useLocalExtensions and rootDir are not
        /// read here.
        /// </summary>
        private void SetAppSheets(IApp app, QSApp qsApp, bool useLocalExtensions, string rootDir, bool isNewApp) {
            Logger.LogInformation("Writing sheets");

            if (!isNewApp) {
                var sheets = app.GetSheets();
                // Sheets are compared by id only. Sheets the project still contains survive this
                // pass and are dealt with in the loop below.
                foreach (var sheet in sheets.Where(x => !qsApp.SheetAndWidgets.Any(y => x.Id == y.Sheet.Id))) {
                    sheet.UnPublish();
                    Logger.LogInformation($"Deleting sheet {sheet.Id}");
                    app.RemoveSheet(sheet.Id);
                }
            }

            // Sheets without ShouldProcess are skipped, so their current version in the app stays
            // untouched.
            foreach (var sheet in qsApp.SheetAndWidgets?.Where(x => x.ShouldProcess)) {
                if (!isNewApp) {
                    // The sheet list is read again for every processed sheet, so removals made in
                    // earlier iterations are already reflected.
                    var mainSheets = app.GetSheets();
                    if (mainSheets.Any(x => x.Id == sheet.Sheet.Id)) {
                        mainSheets.First(x => x.Id == sheet.Sheet.Id).UnPublish();
                        Logger.LogInformation($"Deleting sheet {sheet.Sheet.Id}");
                        app.RemoveSheet(sheet.Sheet.Id);
                    }
                }

                var sheetProps = sheet.SheetProperties.ToProperties(app, QopsMode.QlikSaaS);
                // The sheet is created with no cells; its widgets are created on it one by one
                // afterwards.
                sheetProps.Cells = new SheetCell[0];
                if (sheet.Widgets.Any()) {
                    Logger.LogInformation("Caclulating sheet size...");
                    // The grid only grows to fit the furthest widget edge and never shrinks below
                    // the stored size. For example, widgets ending at Row+Height 18 and 12 give
                    // 18: stored Rows 12 becomes 18, while stored Rows 24 stays 24.
                    sheetProps.Rows = Math.Max(sheet.Widgets.Max(x => x.Row + x.Height), sheetProps.Rows);
                    sheetProps.Columns = Math.Max(sheet.Widgets.Max(x => x.Column + x.Width), sheetProps.Columns);
                }
                else {
                    sheetProps.Rows = sheetProps.Rows;
                    sheetProps.Columns = sheetProps.Columns;
                }

                var createdsheet = app.CreateSheet(sheet.Sheet.Id, sheetProps);
                Logger.LogInformation("Creating sheet: " + sheet.Sheet.Title);
                // QsWidgetCreator keeps its logger in a static member, so it is set before the
                // widgets are created to route their messages to this action's logger.
                QsWidgetCreator.Logger = Logger;

                foreach (QSWidget widget in sheet.Widgets) {
                    Logger.LogInformation("Creating " + widget.Id);
                    QsWidgetCreator.CreateWidget(createdsheet, widget, app, QopsMode.QlikSaaS);
                }

                Logger.LogInformation("Done with sheet: " + sheet.Sheet.Title);

                // Publishing comes last, after all widgets exist on the created sheet.
                if (sheet.Sheet.Published) {
                    createdsheet.Publish();
                }
            }
        }

        /// <summary>
        /// Builds tenant apps from project folders. It returns null if the connection fails or
        /// IsMoreTen gives false. For each app it loads the project, picks the target, optionally
        /// limits work to changed files, reloads the project for those files, uploads extensions,
        /// writes all parts, saves, optionally publishes, stores the hash, optionally reloads and
        /// deletes the folder. A bad project structure or any unexpected error ends the whole run
        /// and returns the results so far. A load failure in the second read, or a failed reload,
        /// only skips that app.
        /// </summary>
        public override IEnumerable<QopsActionResult> BuildDocuments(bool includeBookmarks, bool allBookmarks, string RootDir, bool useLocalExtensions, string[] ReduceList, bool reload, bool useBuildDiffs, string[] Filter, bool skipCustomProperties, Dictionary<string, string> placeholders, bool inplace, bool publish = false, bool removeArtefacts = false, string sortFilters = null, string ownerToSet = null) {
            
            // Backslashes become forward slashes before the root is used to find projects and
            // register the repository.
            RootDir = RootDir.Replace("\\", "/");
            QcsLocation location;
            try {
                location = this.ConnectProtected();
            }
            catch (Exception ex) {
                Logger.LogException(ex);
                return null;
            }


            var qlikHelper = new QlikSaasHelper(Config, Logger, Cmdlet);
            var filteredAppProperties =
                GetFilteredAppProperties(RootDir, Filter, sortFilters);
            // When IsMoreTen returns false the method returns null before any app is touched.
            var appsAreMoreThanTen = IsMoreTen(filteredAppProperties.Count());
            var result = new List<QopsActionResult>();
            if (!appsAreMoreThanTen) return null;
            new RepositoryInfoHelper(Logger).RegisterProject(RootDir);
            foreach (var appProperty in filteredAppProperties) {
                QlikSenseBaseOutput baseApp = new QlikSenseBaseOutput() {
                    Name = appProperty.Name,
                    Id = appProperty.Id
                };
                try {
                    Logger.LogInformation("Reading app: " + appProperty.prjPath);
                    QSApp qsApp = null;
                    try {
                        // This first load reads the whole project without a change list, only to
                        // get the properties and local properties that GetCurrentAppId needs. Its
                        // before hook receives the app's parameters.
                        qsApp = QsFileAdapter.Create(appProperty.prjPath, Logger, Config.EOL, true).Load(
                            skipCustomProperties,
                            placeholders, includeBookmarks, allBookmarks, Config.GetHost(), !Config.SkipExtensions);
                        Cmdlet.HookHelper.StartBeforeScriptInLoop(qsApp.GetSaasParameters());
                    }
                    catch (InvalidPrjStructureException ex) {
                        Logger.LogException(ex);
                        result.Add(baseApp.GetActionResult("Failed"));
                        Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(null, "Failed"));
                        return result;
                    }

                    // The current user's id decides, in GetCurrentAppId, whether an existing app
                    // may be reused. It is also passed to ChangeAppOwner after a publish.
                    var currentOwner = qlikHelper.GetCurrentUserId();
                    var createdNewApp = false;

                    IAppIdentifier appIdentifier = GetCurrentAppId(qlikHelper, location, qsApp, inplace, publish, currentOwner, ref createdNewApp);
                    // Once a fresh app has been created there is nothing to update in place, so
                    // the in-place flag for this app is cleared here. Script, bookmarks and save then treat the
                    // target as a new app.
                    var appInplace = inplace && !createdNewApp;
                    var appIdInfo = appIdentifier.GetSenseAppInfo(qlikHelper);
                    // From here on, results and hooks report the tenant target app instead of the
                    // project's stored name and id.
                    baseApp.Name = appIdentifier.AppName;
                    baseApp.Id = appIdentifier.AppId;

                    GitHelper gitHelper = new GitHelper(Cmdlet.SessionState, Cmdlet.Configurator.RepositoryPath, appProperty.prjPath, qlikHelper);

                    using (var mainApp = location.App(appIdentifier.AppId)) {
                        // "*" stands for all files. A newly created app always gets the full set,
                        // because a change list is only loaded for existing apps.
                        string[] changes = new[]{"*"};
                        if (!createdNewApp & useBuildDiffs) {
                            changes = gitHelper.LoadChangedFiles(appIdentifier.AppId).ToArray();
                        }

                        // Under diff builds, an existing app with no changed files is reported as
                        // "Done" without any write, save, publish or reload.
                        if (!changes.Any() & useBuildDiffs & !createdNewApp) {
                            result.Add(baseApp.GetActionResult("Done"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(null, "Done"));
                            continue;
                        }

                        
                        // Runs only after the no-changes exit above, so an unchanged app leaves
                        // its local files alone.
                        this.SetLocalProperies(appIdInfo, qsApp, appProperty.prjPath, publish);
                        //Change props files only if we will overwrite scrips, sheets and other metadata
                        Logger.LogInformation("Reading app: " + appProperty.prjPath);
                        try {
                            // The second load passes the change list, so only the changed parts of
                            // the project are read for writing.
                            qsApp = QsFileAdapter.Create(appProperty.prjPath, Logger, Config.EOL, false, changes).Load(
                                skipCustomProperties,
                                placeholders, includeBookmarks, allBookmarks, Config.GetHost(),
                                !Config.SkipExtensions);
                            Cmdlet.HookHelper.StartBeforeScriptInLoop(qsApp.GetSaasParameters());
                        }
                        catch (InvalidPrjStructureException ex) {
                            Logger.LogException(ex);
                            result.Add(baseApp.GetActionResult("Failed"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(null, "Failed"));
                            return result;
                        } catch (Exception e) {
                            Logger.LogError($"Looks like repository version is newer than QOps version. Try to update to newer version to be able to work with this application");
                            Logger.LogDebug(e);
                            result.Add(baseApp.GetActionResult("Failed"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(null, "Failed"));
                            continue;
                        }


                        // Extensions found in the project are uploaded before any app content is
                        // written.
                        if (qsApp.Extensions.Any()) {
                            Logger.LogInformation("Uploading extensions");
                            qlikHelper.CreateExtensions(qsApp.Extensions);
                        }

                        // The writes run in this fixed order against the opened app. Only the
                        // sheet step receives createdNewApp; script, bookmarks and save receive
                        // appInplace.
                        SetAppProps(mainApp, qsApp);
                        SetDimensions(mainApp, qsApp);
                        SetAppMeasures(mainApp, qsApp);
                        SetAppMasterObjects(mainApp, qsApp);
                        SetAppGenericObjects(mainApp, qsApp);
                        SetAppLibraryContent(mainApp, qsApp, qlikHelper);
                        SetAppSnapshots(mainApp, qsApp);
                        SetAppStories(mainApp, qsApp);
                        SetAppVariables(mainApp, qsApp);
                        SetAppSheets(mainApp, qsApp, useLocalExtensions, RootDir, createdNewApp);
                        SetAppScript(mainApp, qsApp, appInplace);
                        SetAppBookmarks(mainApp, qsApp, appInplace);
                        RestoreFieldSelections(mainApp, qsApp.Selections);
                        
                        // Only unpublished apps are moved into their space here. Published ones
                        // reach their space through PublishApp.
                        if (!string.IsNullOrEmpty(qsApp.Properites.Space) && !qsApp.Properites.Published) {
                            qlikHelper.SetAppSpace(appIdentifier.AppId, qsApp.Properites.Space);
                        }
                        SaveApp(mainApp, appInplace);

                        if (publish) {
                            PublishApp(qsApp, location, qlikHelper, appIdentifier, appProperty.prjPath, baseApp);
                            // Bookmarks flagged as published in the files are published after the
                            // app itself, in the published app.
                            using (var publishedApp = location.App(baseApp.Id)) {
                                foreach (var bookmark in qsApp?.Bookmarks?.Where(x => x.Published)) {
                                    publishedApp.GetGenericBookmark(bookmark.Id).Publish();
                                }
                            }

                            // Ownership is changed after publishing, using `baseApp.Id`, which
                            // PublishApp swaps to the published app's id.
                            qlikHelper.ChangeAppOwner(baseApp.Id, qsApp.Properites.Owner.ownerId, currentOwner);
                        }

                        // The hash is stored under `baseApp.Id`, so after a publish it belongs to
                        // the published app rather than the build copy.
                        gitHelper.SaveAppHash(baseApp.Id);
                        // The reload runs on mainApp, the build target, even after a publish. The
                        // hash is already saved at this point. A failed reload skips folder
                        // removal and the "Done" result.
                        if (reload) {
                            var reloadResult = ReloadAfterBuild(mainApp, qsApp);
                            if (!reloadResult) {
                                result.Add(baseApp.GetActionResult("Reloadig Failed"));
                                Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(null, "Reloadig Failed"));
                                continue;
                            }
                        }
                        // The project folder is deleted recursively, and only after the app was
                        // written and any reload succeeded.
                        if (removeArtefacts) {
                            Directory.Delete(appProperty.prjPath, recursive: true);
                        }
                        result.Add(baseApp.GetActionResult("Done"));
                        Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(null, "Done"));
                    }
                }
                catch (Exception ex) {
                    Logger.LogError(ex.Message);
                    Logger.LogDebug(ex);
                    result.Add(baseApp.GetActionResult("Failed"));
                    Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(null, "Failed"));
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Acts only when the project names a space and is marked published; otherwise nothing
        /// changes. It makes sure the space exists, creating it if needed, then either replaces an
        /// app with the same name already in that space or publishes a new one. It throws if the
        /// space still cannot be found after creating it.
        /// </summary>
        private void PublishApp(QSApp qsApp, QcsLocation location, QlikSaasHelper qlikHelper, IAppIdentifier appId,
                                string prjPath, QlikSenseBaseOutput baseApp) {
            if (!string.IsNullOrEmpty(qsApp.Properites.Space) && qsApp.Properites.Published) {
                // Spaces are matched by name and the first match wins.
                var spaces = qlikHelper.GetManagedSpaces();
                Space space = spaces.FirstOrDefault(x => x.name == qsApp.Properites.Space);
                if (space == null) {
                    Logger.LogInformation(
                        $"Cannot publish app '{qsApp.Properites.Name}' to space '{qsApp.Properites.Space}': space not found. Creating space...");
                    qlikHelper.CreateSpace(qsApp.Properites.Space);
                    Logger.LogInformation("Space creating...");
                    // The space list is fetched again after creating the space, to confirm the new
                    // space is visible before publishing into it.
                    spaces = qlikHelper.GetManagedSpaces();
                    space = spaces.FirstOrDefault(x => x.name == qsApp.Properites.Space);
                    if (space == null) {
                        throw new Exception(
                            $"Cannot publish app '{qsApp.Properites.Name}' to space '{qsApp.Properites.Space}': Cannot create space. Please, check if you have rights to create spaces.");
                    }

                    Logger.LogInformation("Space created...");
                }

                Logger.LogInformation($"Publishing into {space.id}...");

                var appsIds = location.GetAppIdentifiers(qlikHelper);
                // Candidates are found by name across the whole tenant. Info is then fetched for
                // each one and kept only if its Stream equals the target space name.
                var spaceApps = appsIds.Where(x => x.AppName == qsApp.Properites.Name);
                var instancesInSpace = spaceApps.Select(x => x.GetSenseAppInfo(qlikHelper));
                SenseAppInfo alreadyPublishedApp = instancesInSpace.Where(x => x.Stream == qsApp.Properites.Space)
                                                                   .FirstOrDefault();
                // If an app with the same name already sits in the target space, it is replaced
                // and its id becomes the reported id. Otherwise a new publish is done, the new
                // published app's id becomes the reported id and is saved as the release id in the
                // local properties file.
                if (alreadyPublishedApp != null) {
                    Logger.LogInformation($"Replacing app {alreadyPublishedApp.Id}");
                    qlikHelper.PublishWithReplace(appId.AppId, appId.AppName, true, alreadyPublishedApp.Id);

                    baseApp.Id = alreadyPublishedApp.Id;
                }
                else {
                    baseApp.Id = qlikHelper.Publish(appId.AppId, qsApp.Properites.Space, appId.AppName, true);
                    qsApp.LocalProperties.ReleaseId = baseApp.Id;
                    QsFileAdapter.SaveLocalProperties(qsApp, prjPath, Logger);
                }
            }

            return;
        }

        /// <summary>
        /// Lists tenant data connections whose id and name both match at least one filter, returned
        /// as id-name pairs.
        /// </summary>
        public override IEnumerable<IQlikSenseBaseOutput> GetDataconnections(
            IEnumerable<QlikSensePrepareExtensionFilter> filters) {
            var qlikHelper = new QlikSaasHelper(Config, Logger, Cmdlet);
            var allUserDataconnections = qlikHelper.GetDataConnectionsNames();
            allUserDataconnections = allUserDataconnections.Where(x => filters.Any(f => x.Id.IsMatch(f.Id) &&
                                                                                        x.Name.IsMatch(f.Name)));
            return allUserDataconnections.Select(x => new QlikSenseBaseOutput { Id = x.Id, Name = x.Name });
        }

        /// <summary>
        /// Lists tenant extensions whose name matches any filter and returns them as they come from
        /// the helper.
        /// </summary>
        public override IEnumerable<IQlikSenseBaseOutput> GetExtensions(IEnumerable<ExtesionFilter> filters) {
            var qlikHelper = new QlikSaasHelper(Config, Logger, Cmdlet);
            var allUserExtensions = qlikHelper.GetExtensionsNames();
            allUserExtensions = allUserExtensions.Where(x => filters.Any(f => x.Name.IsMatch(f.Name)));
            return allUserExtensions;
        }

        /// <summary>
        /// Publishes existing tenant apps named by filters into spaces. Each filter must carry an
        /// id, a name and a space. The owner can be changed to a named user. A source app that is
        /// already published is refused. With Force, an app of the same name already in the space
        /// is replaced. Errors inside one app are logged and the loop continues, without adding a
        /// result for that app.
        /// </summary>
        public override IEnumerable<QopsActionResult> PublishDocuments(string[] filters,
                                                                       string sortFilter,
                                                                       bool removeArtefacts = false) {
            var appFilters = filters.Select(x => AppFilter.FromString(x));
            QcsLocation location;
            try {
                location = this.ConnectProtected();
            }
            catch (Exception ex) {
                Logger.LogException(ex);
                return null;
            }

            var qlikHelper = new QlikSaasHelper(Config, Logger, Cmdlet);
            IEnumerable<IAppIdentifier> appIds =
                location.GetAppIdentifiers(qlikHelper);
            // Filters whose id matches no tenant app are dropped before sorting, so they produce
            // neither a result nor a hook call.
            appFilters = appFilters.Where(x => appIds.Any(f => x.Id.IsMatch(f.AppId)));
            appFilters = AppFilter.Sort(appFilters, sortFilter, Logger);

            IEnumerable<QlikSaasUser> users = qlikHelper.GetUsers();

            string currentUserId = qlikHelper.GetCurrentUserId();
            var result = new List<QopsActionResult>();

            foreach (AppFilter filter in appFilters) {
                // Here Stream holds the target space name; a filter missing any of the three
                // values is skipped with an error and no result.
                if (string.IsNullOrEmpty(filter.Id) ||
                    string.IsNullOrEmpty(filter.Name) ||
                    string.IsNullOrEmpty(filter.Stream)) {
                    Logger.LogError("Please fill empty values in this filter:");
                    Logger.LogError($"Id: {filter.Id}  Name: {filter.Name}  Space: {filter.Stream}");
                    continue;
                }

                var baseApp = new QlikSenseBaseOutput() {
                    Id = filter.Id,
                    Name = filter.Name
                };
                Cmdlet.HookHelper.StartBeforeScriptInLoop(baseApp.GetDictionary(null,null));

                string newOwnerId = null;
                // With owner "*" newOwnerId stays null. A named owner must exist in the user list
                // or the app fails. When the user list is null, no owner is resolved.
                if (filter.Owner != "*" && users != null) {
                    newOwnerId = users.FirstOrDefault(x => x.name == filter.Owner)?.id;
                    if (newOwnerId == null) {
                        result.Add(baseApp.GetActionResult("Failed"));
                        Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(null, "Failed"));
                        continue;
                    }
                }

                Logger.LogInformation("App is opened: " + filter.Id);
                try {
                    using (var app = location.App(filter.Id)) {
                        Logger.LogInformation("Getting app info");
                        var appInfo = qlikHelper.GetAppById(filter.Id);
                        // A non-empty publish time means the source app is itself a published app,
                        // and such an app is not published again.
                        if (!string.IsNullOrEmpty(appInfo.attributes.publishTime)){
                            Logger.LogError($"App {filter.Name} has already been published in space:{appInfo.attributes.spaceId}");
                            result.Add(baseApp.GetActionResult("Failed"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(null, "Failed"));
                            continue;
                        }
                        var spaces = qlikHelper.GetManagedSpaces();
                        Space space = spaces.FirstOrDefault(x => x.name == filter.Stream);
                        if (space == null) {
                            Logger.LogInformation(
                                $"Cannot publish app '{filter.Name}' to space '{filter.Stream}': space not found. Creating space...");
                            qlikHelper.CreateSpace(filter.Stream);
                            Logger.LogInformation("Space creating...");
                            spaces = qlikHelper.GetManagedSpaces();
                            space = spaces.FirstOrDefault(x => x.name == filter.Stream);
                            if (space == null) {
                                // Unlike PublishApp, a space that cannot be created only marks
                                // this app as failed and moves to the next filter.
                                Logger.LogInformation(
                                    $"Cannot publish app '{filter.Name}' to space '{filter.Stream}': Cannot create space. Please, check if you have rights to create spaces.");
                                result.Add(baseApp.GetActionResult("Failed"));
                                Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(null, "Failed"));
                                continue;
                            }

                            Logger.LogInformation("Space created...");
                        }

                        var appsIds = location.GetAppIdentifiers(qlikHelper);
                        var spaceApps = appsIds.Where(x => x.AppName == filter.Name);
                        var instancesInSpace = spaceApps.Select(x => x.GetSenseAppInfo(qlikHelper));
                        SenseAppInfo alreadyPublishedApp = instancesInSpace.Where(x => x.Stream == filter.Stream)
                                                                           .FirstOrDefault();
                        // Replacing needs Force. removeArtefacts is passed through to the helper
                        // in both the replace and the new-publish calls.
                        if (alreadyPublishedApp != null && (bool)Cmdlet.Force) {
                            Logger.LogInformation($"Replacing app {alreadyPublishedApp.Id}");

                            qlikHelper.PublishWithReplace(filter.Id, filter.Name, removeArtefacts, alreadyPublishedApp.Id);
                            baseApp.Id = alreadyPublishedApp.Id;
                            baseApp.Name = alreadyPublishedApp.Name;
                            result.Add(baseApp.GetActionResult("Done"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(null, "Done"));
                        } else if (alreadyPublishedApp != null & !(bool)Cmdlet.Force){
                            Logger.LogError($"App with name {alreadyPublishedApp.Name} already exists. Use flag -Force to replace existing app in space. Add -RemoveArtefacts flag to delete source app.");
                            result.Add(baseApp.GetActionResult("Failed"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(null, "Failed"));
                        }
                        else {
                            Logger.LogInformation($"Publishing into {space.name}...");
                            baseApp.Id = qlikHelper.Publish(filter.Id, space.name, filter.Name, removeArtefacts);
                            baseApp.Name = filter.Name;
                            result.Add(baseApp.GetActionResult("Done"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(null, "Done"));
                        }

                        // Runs after every branch, using the published app's id when one was
                        // published.
                        qlikHelper.ChangeAppOwner(baseApp.Id, newOwnerId, currentUserId);
                    }
                }
                catch (Exception ex) {
                    Logger.LogError(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the tenant location from Config.SenseUrl and authenticates it with Config.ApiKey.
        /// A failure during authentication is rethrown as a new exception with the prefix "Error
        /// while connecting: " and the original as inner exception; every caller catches it, logs
        /// it and returns early.
        /// </summary>
        public QcsLocation ConnectProtected() {
            	// The timeout is a static setting, so it applies to every RPC connection in the
            	// process and is set again on each call.
            	RpcConnection.Timeout = 3600000;
                Qlik.Engine.IQcsLocation qcsLocation = QcsLocation.FromUri(Config.SenseUrl);
                	try{
					((Qlik.Sense.JsonRpc.IQcsLocation)qcsLocation).AsApiKey(Config.ApiKey);
				}
				catch (Exception e)
				{
					throw new Exception("Error while connecting: " + e.Message, e);
				}
                // The `as` cast yields null if the location is not a QcsLocation.
                return qcsLocation as QcsLocation;
        }

        /// <summary>
        /// Finds tenant data connections whose id and name match a filter and passes their names
        /// with sortFilter to GetDataConnectionsInfo, which does the work. The method itself
        /// returns null.
        /// </summary>
        public override IEnumerable<ExtensionResult> PrepareDataConnections(
            IEnumerable<QlikSensePrepareExtensionFilter> filters, string sortFilter, string rootDir) {
            var qlikHelper = new QlikSaasHelper(Config, Logger, Cmdlet);
            var allUserDataconnections = qlikHelper.GetDataConnectionsNames();
            var mathingDataconnections = allUserDataconnections.Where(x => filters.Any(f => x.Id.IsMatch(f.Id) &&
                                                                                             x.Name.IsMatch(f.Name)));
            qlikHelper.GetDataConnectionsInfo(sortFilter, mathingDataconnections.Select(x => x.Name).ToArray());
            
            return null;
        }

        /// <summary>
        /// Finds tenant extensions matching a filter name, fetches their details and saves them
        /// under rootDir through the cloud file adapter. The adapter's results are returned.
        /// </summary>
        public override IEnumerable<ExtensionResult> PrepareExtensions(
            IEnumerable<ExtesionFilter> filters, string sortFilter,
            string rootDir,
            bool skipCustomProperties) {
            var qlikHelper = new QlikSaasHelper(Config, Logger, Cmdlet);
            var allUserExtensions = qlikHelper.GetExtensions();
            var mathingExtensions = allUserExtensions.Where(x => filters.Any(f => x.Name.IsMatch(f.Name)));
            var result =
                qlikHelper.GetExtensionsInfo(mathingExtensions.Select(x => x.Name).ToArray());
            return QlikCloudFileAdapter.Create(rootDir, Logger).SaveExtensions(result, false, Config.GetHost(), Cmdlet.HookHelper);
        }

        /// <summary>
        /// Exports tenant apps into project folders. It connects, registers the repository, maps
        /// the filtered apps to folders and checks for duplicate names, then sorts and checks the
        /// count with IsMoreTen. Each app is opened and its properties, script, variables, objects,
        /// sheets, bookmarks, selections and extensions are saved to its folder. Any error ends the
        /// run with the results so far. It returns null if the connection fails, names are
        /// duplicated without Force, or IsMoreTen gives false.
        /// </summary>
        public override IEnumerable<QopsActionResult> PrepareDocuments(bool includeBookmarks, string RootDir,
                                                                       bool maintainExtensions, string[] ReduceList,
                                                                       bool allBookmarks, string[] Filter,
                                                                       bool allSheets, bool allVariables,
                                                                       bool noData, bool skipCustomProperties,
                                                                       string sortFilters) {
            RootDir = RootDir.Replace("\\", "/");
            QcsLocation location;
            try {
                location = this.ConnectProtected();
            }
            catch (Exception ex) {
                Logger.LogException(ex);
                return null;
            }

            var qlikHelper = new QlikSaasHelper(Config, Logger, Cmdlet);
            new RepositoryInfoHelper(Logger).RegisterProject(RootDir);
            IEnumerable<IAppIdentifier> appIds = location.GetAppIdentifiers(qlikHelper);
            IEnumerable<SenseAppInfo> filteredApps = qlikHelper.GetAllSenseAppsInfo(location);

            var appsWithDirectories = this.GetAppsWithDirectories(Filter, RootDir, filteredApps, Config.AppSubfolders).ToList();
            var availableApps = appsWithDirectories.Select(x => x.Item2);
            // Duplicates are judged by app name among the selected apps. For example, two apps
            // named "Sales" stop the export with null unless Force is set, in which case only the
            // first "Sales" is exported.
            bool hasDuplicates = availableApps.GroupBy(x => x.Name).Any(g => g.Count() > 1);
            if (hasDuplicates && !(bool)Cmdlet.Force) {
                Logger.LogError("Warning: there are some duplicate names. Please, specify filter options");
                return null;
            } else if((bool)Cmdlet.Force) {
                availableApps = availableApps.GroupBy(x => x.Name).Select(y => y.First());
            }

            availableApps = SenseAppInfo.Sort(availableApps, sortFilters).Select(x => x);
            var appsAreMoreThanTen = IsMoreTen(availableApps.Count());
            if (!appsAreMoreThanTen) return null;
            var result = new List<QopsActionResult>();
            foreach (SenseAppInfo app in availableApps) {
                string appFolder = "";
                var baseapp = new QlikSenseBaseOutput() {
                    Id = app.Id,
                    Name = app.Name
                };
                try {
                    var senseInstance = appIds.FirstOrDefault(x => app.Id == x.AppId);

                    // The folder is looked up by app id among the pairs built earlier; Item1 is
                    // the folder and Item2 the app.
                    appFolder = appsWithDirectories.FirstOrDefault(x => x.Item2.Id == app.Id).Item1;

                    QSApp qsApp = null;
                    // Without a folder there is nothing local to read. With a folder, the project
                    // is loaded, and if its local properties hold an id that exists in the tenant,
                    // that app is exported in place of the one selected.
                    if (!Directory.Exists(appFolder)) {
                        Logger.LogInformation("Working with app: " + senseInstance.AppName + "(" + senseInstance.AppId + ") ");
                    } else {
                        qsApp = QsFileAdapter.Create(appFolder, Logger, Config.EOL, true).Load(
                            skipCustomProperties,
                            null, includeBookmarks, allBookmarks, Config.GetHost(), false);
                        Logger.LogInformation(
                            "Working with app: " + qsApp.Properites.Name + "(" + qsApp.Properites.Id + ") ");
                        string sourceId = qsApp?.LocalProperties?.Id;
                        if (sourceId != null) {
                            IAppIdentifier sourceInstance = appIds.FirstOrDefault(x => x.AppId == sourceId);
                            if (sourceInstance != null) {
                                senseInstance = sourceInstance;
                                Logger.LogInformation($"Found app in Work: {senseInstance.AppName}({senseInstance.AppId})");
                            }
                        }
                    }

                    Cmdlet.HookHelper.StartBeforeScriptInLoop(baseapp.GetDictionary(appFolder));

                    // senseInstance may now be the app named in the local properties, so the info
                    // and the opened app both come from it.
                    SenseAppInfo appInfo = senseInstance.GetSenseAppInfo(qlikHelper);
                    using (IApp appOpened = location.App(senseInstance.AppId)) {
                        var appProps = appOpened.GetAppProperties();
                        // Every occurrence of the app's id in the thumbnail URL is replaced by
                        // "_self".
                        var appProperties = new QSAppProperties() {
                            Id = senseInstance.AppId,
                            Name = senseInstance.AppName,
                            ThumbnailUrl = appProps.Thumbnail.Url?.Replace(senseInstance.AppId, "_self"),
                            Description = appProps.Get<string>("description"),
                            Owner = appInfo.Owner,
                            Published = appInfo.Published,
                            Space = appInfo.Stream
                        };
                        QSAppProperties localAppProperties = null;
                        // The condition amounts to having a loaded project with either kind of
                        // properties. In that case the project's stored properties are kept, with
                        // only thumbnail and description refreshed, while the values read from the
                        // tenant are saved as local properties.
                        if ((qsApp != null && qsApp.LocalProperties != null) || (qsApp != null && qsApp.Properites != null)) {
                            localAppProperties = new QSAppProperties() {
                            Id = senseInstance.AppId,
                            Name = senseInstance.AppName,
                            ThumbnailUrl = appProps.Thumbnail.Url?.Replace(senseInstance.AppId, "_self"),
                            Description = appProps.Get<string>("description"),
                            Owner = appInfo.Owner,
                            Published = appInfo.Published,
                            Space = appInfo.Stream
                            };
                            appProperties = qsApp.Properites;
                            appProperties.ThumbnailUrl = localAppProperties.ThumbnailUrl;
                            appProperties.Description = localAppProperties.Description;
                        }

                        string script = appOpened.GetScript();
                        var qsVariables = new List<QSVariable>();
                        var variableList = appOpened.GetVariableList().Layout.VariableList.Items;
                        
                        foreach (VariableObjectViewListContainer qsVariable in variableList) {

                            // Script-created variables are exported only when allVariables is set;
                            // all others are always kept.
                            if (allVariables || !qsVariable.IsScriptCreated) {
                                qsVariables.Add(new QSVariable() {
                                    Definition = qsVariable.Definition,
                                    Description = qsVariable.Description,
                                    Name = qsVariable.Name,
                                    IsScript = qsVariable.IsScriptCreated
                                });
                            }
                        }

                        var infos = appOpened.GetAllInfos();
                        // These parallel queries are deferred. The engine is queried only when
                        // they are enumerated, which happens in Save below while appOpened is
                        // still open inside the using block.
                        var appDimentions = appOpened.GetDimensionList().Items
                                                     .AsParallel()
                                                     .Select(x =>
                                                                 appOpened.GetDimension(x.Info.Id))
                                                     .Select(x => QsDimesion.Create(x));
                        var appMeasures = appOpened.GetMeasureList().Items
                                                   .AsParallel()
                                                   .Select(x =>
                                                               appOpened.GetMeasure(x.Info.Id))
                                                   .Select(x => QsMeasure.Create(x));
                        var appMasterItems = appOpened.GetMasterObjectList().Items
                                                      .AsParallel()
                                                      .Select(x =>
                                                                  appOpened.GetMasterObject(x.Info.Id))
                                                      .Select(x => QsMasterObject.Create(x));

                        // Only generic objects of type "ColorMap" or "appprops" are exported.
                        IEnumerable<QsGenericObject> appGenericObjects = appOpened.GetAllInfos()
                                                                                  .Where(x =>
                                                                                             x.Type == "ColorMap" ||
                                                                                             x.Type == "appprops")
                                                                                  .Select(x =>
                                                                                              appOpened.GetGenericObject(
                                                                                          x.Id))
                                                                                  .Select(x =>
                                                                                              QsGenericObject.Create(
                                                                                          x,
                                                                                          appOpened));

                        var appStories = infos.AsParallel()
                                              .Where(x => x.Type == "story")
                                              .Select(x =>
                                                          QsStory.Create(appOpened.GetGenericObject(x.Id)));

                        // Snapshots are read through the bookmark API by id.
                        var appSnapshots = infos.Where(x => x.Type == "snapshot")
                                     .AsParallel()
                                     .Select(x => appOpened.GetGenericBookmark(x.Id))
                                     .Select(x => QsSnapshot.Create(x));
                        var librayContent = new QSaasLibraryContentServerHelper(appOpened, qlikHelper);
                        // An unpublished app exports all its sheets. A published app exports only
                        // sheets whose meta published flag is true, unless allSheets is set.
                        List<QSSheetAndWidgets> sheetsAndWidgets = ExtractSheetsAndWidgets(appOpened, !appInfo.Published | allSheets);

                        var appBookmark = QSBookmark.GetAppBookmarks(appOpened, includeBookmarks, allBookmarks, Config.Mode);
                        ICurrentSelection currentSelection = appOpened.GetCurrentSelection();

                        // Only selections for which OneAndOnlyOne holds are stored.
                        var selected = currentSelection.Select(QsSelection.Create).Where(x => x.OneAndOnlyOne);
                        IEnumerable<QopsExtension> extensions = new List<QopsExtension>();
                        if (!Config.SkipExtensions) {
                            // Extension details are requested for every widget type on the
                            // exported sheets, unless Config.SkipExtensions is set.
                            extensions = qlikHelper.GetExtensionsInfo(sheetsAndWidgets.SelectMany(s => s.Widgets)
                                    .Select(x => x.Type)
                                    .ToArray());
                        }

                        var application = new QSApp() {
                            Script = script,
                            Properites = appProperties,
                            LocalProperties = localAppProperties,
                            Variables = qsVariables,
                            SheetAndWidgets = sheetsAndWidgets,
                            Dimensions = appDimentions,
                            Measures = appMeasures,
                            MasterObjects = appMasterItems,
                            GenericObjects = appGenericObjects,
                            Extensions = extensions,
                            Stories = appStories,
                            Snapshots = appSnapshots,
                            LibraryContent = librayContent,
                            Selections = selected,
                            Bookmarks = appBookmark
                        };

                        // Writes the whole QSApp into appFolder; this is where the deferred
                        // queries above are enumerated.
                        QsFileAdapter.Create(appFolder, Logger, Config.EOL).Save(application, Config.GetHost());
                        result.Add(baseapp.GetActionResult("Done"));
                        Cmdlet.HookHelper.StartAfterScriptInLoop(baseapp.GetDictionary(appFolder, "Done"));
                    }
                }
                catch (Exception ex) {
                    Logger.LogError(ex.Message);
                    Logger.LogDebug(ex);
                    result.Add(baseapp.GetActionResult("Failed"));
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the app's sheets and their child objects and turns each sheet into a
        /// QSSheetAndWidgets with title, description, published flag, properties and widgets. A
        /// sheet is included when its meta published flag is true or allSheets is set.
        /// </summary>
        private List<QSSheetAndWidgets> ExtractSheetsAndWidgets(IApp app, bool allSheets) {
            var sheetsAndWidgets = new List<QSSheetAndWidgets>();

            var sheetsAndwidgetInfos = new Dictionary<ISheet, List<GenericObject>>();
            foreach (ISheet appSheet in app.GetSheets()) {
                // A sheet whose meta has no published entry is treated as published, since the
                // default passed is true.
                if (appSheet.Layout.Meta.Get<bool>("published", true) || allSheets) {
                    sheetsAndwidgetInfos.Add(appSheet, appSheet.GetChildInfos()
                                                               .AsParallel()
                                                               .Select(x => appSheet.GetChild(x.Id))
                                                               .ToList());
                }
            }

            foreach (var sheetsAndwidgetInfo in sheetsAndwidgetInfos) {
                Logger.LogInformation($"Checking sheet '{sheetsAndwidgetInfo.Key.Properties.MetaDef.Title}'");   
                var qsSheet = new QSSheet(sheetsAndwidgetInfo.Key.Id) {
                    Title = sheetsAndwidgetInfo.Key.Properties.MetaDef.Title,
                    Description = sheetsAndwidgetInfo.Key.Properties.MetaDef.Description,
                    Published = sheetsAndwidgetInfo.Key.Layout.Meta.Get<bool>("published", true)
                };

                // Children for which QSWidget.Create returns null are dropped from the widget
                // list.
                var widgets = sheetsAndwidgetInfo.Value
                                                 .AsParallel()
                                                 .Select(x =>
                                                             QSWidget.Create(x, sheetsAndwidgetInfo.Key,
                                                                             app))
                                                 .Where(x => x != null).ToList();
                var sheetProperties = QsSheetProperties.Create(sheetsAndwidgetInfo.Key, app);
                sheetsAndWidgets.Add(new QSSheetAndWidgets() {
                    Sheet = qsSheet,
                    SheetProperties = sheetProperties,
                    Widgets = widgets
                });
                Logger.LogInformation($"Widgets on sheet '{sheetsAndwidgetInfo.Key.Properties.MetaDef.Title}' - {widgets.Count()}");
            }

            return sheetsAndWidgets;
        }

        /// <summary>
        /// Release is a full build with publishing: all bookmarks are included, diffs and reload
        /// are off, and publish is on. It always works on every file of each project.
        /// </summary>
        public override IEnumerable<QopsActionResult> Release(string rootDir, string target, string[] reduceList, string[] filter,
                                                              bool skipCustomProperties,
                                                              Dictionary<string, string> placeholders, bool inplace,
                                                              bool removeArtefacts = false, string sortFilter = null) {
            return BuildDocuments(true, true, rootDir, false, reduceList, false, false, filter,
                                  skipCustomProperties,
                                  placeholders, inplace, true, removeArtefacts, sortFilter);
        }

        /// <summary>
        /// Starts a reload of each app through the helper and does not wait for or report on it.
        /// The method returns null.
        /// </summary>
        private IEnumerable<QopsActionResult> ReloadDetached(IEnumerable<SenseAppInfo> apps,
                                                             QlikSaasHelper qlikHelper, bool wait, bool showLogs,
                                                             int tail) {
            foreach (var app in apps) {
                qlikHelper.ReloadApp(app.Id);
            }

            return null;
        }

        /// <summary>
        /// Reloads each app over an open engine connection and saves it when the reload succeeds.
        /// Outside verbose mode it shows one progress line per app and prints a summary table at
        /// the end. Each app gets a "Done" or "Failed" result and its hooks.
        /// </summary>
        private IEnumerable<QopsActionResult> ReloadAtached(IEnumerable<SenseAppInfo> apps,
                                                            QlikSaasHelper qlikHelper, bool wait,
                                                            bool showLogs, int tail, QcsLocation location) {
            List<QopsActionResult> result = new List<QopsActionResult>();
            if (!apps.Any()) {
                return result;
            }

            try {
                // The console is widened to 130 columns when narrower. Any exception from reading
                // or setting the width, which can happen without a console window, is ignored.
                if (Console.WindowWidth < 130) {
                    Console.WindowWidth = 130;
                }
            }
            catch {
            }

            StringBuilder output = new StringBuilder();
            // Header columns are padded to fixed widths: Id to 36 characters, Name 30, Owner 24,
            // Space 23, Status 22, separated by "| ".
            output.Append("\r\n").Append(new string('-', 130)).Append("\r\n");
            output.Append("Id").Append(new string(' ', 34)).Append("| ").Append("Name").Append(new string(' ', 26))
                  .Append("| ").Append("Owner").Append(new string(' ', 19)).Append("| ")
                  .Append("Space").Append(new string(' ', 18)).Append("| ").Append("Status")
                  .Append(new string(' ', 16)).Append("\r\n");
            output.Append(new string('-', 130)).Append("\r\n");
            foreach (SenseAppInfo app in apps) {
                var baseapp = new QlikSenseBaseOutput() {
                    Name = app.Name,
                    Id = app.Id
                };
                Cmdlet.HookHelper.StartBeforeScriptInLoop(baseapp.GetDictionary(null,null));
                string tableLine = QopsActions.CreateTableLine(app.Id, app.Name, app.Owner.name, app.Stream);
                string shortLine =
                    $"Id: {app.Id}, Name: {app.Name}, Owner: {app.Owner.name}, Space: {app.Stream}, Status: ";

                try {
                    if (!Cmdlet.Verbose)
                        Console.Write(shortLine + "Reloading");
                    using (IApp reloadApp = location.App(app.Id)) {
                        Logger.LogDebug("Reloading " + app.Name + "(" + app.Id + ")");

                        // A failed reload records "Failed" and skips DoSave, so the app is left
                        // unsaved.
                        bool reloadResult = reloadApp.DoReload(0, false, false);
                        if (!reloadResult) {
                            output.Append(tableLine + "Failed   \n");
                            if (!Cmdlet.Verbose)
                                Console.Write("\r" + shortLine + "Failed   \n");
                            result.Add(baseapp.GetActionResult("Failed"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(baseapp.GetDictionary(null, "Failed"));
                            continue;
                        }

                        // Saving happens only after a successful reload.
                        reloadApp.DoSave();
                        output.Append(tableLine + "Done\n");
                        if (!Cmdlet.Verbose)
                            Console.Write("\r" + shortLine + "Done     \n");
                        result.Add(baseapp.GetActionResult("Done"));
                        Cmdlet.HookHelper.StartAfterScriptInLoop(baseapp.GetDictionary(null, "Done"));
                    }
                }
                catch {
                    output.Append(tableLine + "Failed   \n");
                    if (!Cmdlet.Verbose)
                        Console.Write("\r" + shortLine + "Failed   \n");
                    result.Add(baseapp.GetActionResult("Failed"));
                    Cmdlet.HookHelper.StartAfterScriptInLoop(baseapp.GetDictionary(null, "Failed"));
                }
            }

            if (!Cmdlet.Verbose)
                Console.Write(output.ToString());
            output.Clear();
            return result;
        }
        
        
        /// <summary>
        /// Removes tenant apps named by filter ids. Without Force nothing is removed: the found
        /// names are collected and listed in one message. Filters whose id matches no tenant app
        /// are dropped before sorting.
        /// </summary>
        public override IEnumerable<QopsActionResult>  RemoveApps(string[] filters, string sortValue) {
            var appFilters = filters.Select(x => QlikSenseRemoveAppFilter.FromString(x));
            QcsLocation location;
            try {
                location = this.ConnectProtected();
            }
            catch (Exception ex) {
                Logger.LogException(ex);
                return null;
            }

            var qlikHelper = new QlikSaasHelper(Config, Logger, Cmdlet);
            string foundedAppsString = "";
            IEnumerable<IAppIdentifier> appIds =
                location.GetAppIdentifiers(qlikHelper);
            // This step keeps filters whose id matches some app through IsMatch, but the lookup
            // below uses exact equality. A filter that matches only through IsMatch therefore
            // lands in the not-found branch.
            appFilters = appFilters.Where(x => appIds.Any(f => x.Id.IsMatch(f.AppId)));
            appFilters = QlikSenseRemoveAppFilter.Sort(appFilters, sortValue, Logger);
            var resultsMessages = new List<QopsActionResult>();
            foreach (QlikSenseRemoveAppFilter filter in appFilters) {
                IAppIdentifier instanceToDelete = appIds.Where(x =>
                    x.AppId == filter.Id)
                                                        .FirstOrDefault();
                QlikSenseBaseOutput baseApp = new QlikSenseBaseOutput() {
                    Id = instanceToDelete?.AppId ?? filter.Id,
                    Name = instanceToDelete?.AppName
                };
                Cmdlet.HookHelper.StartBeforeScriptInLoop(baseApp.GetDictionary(null, null));
                if (instanceToDelete != null && (bool)Cmdlet.Force) {
                    Logger.LogInformation("Removing " + instanceToDelete.AppName);
                    qlikHelper.RemoveApp(filter.Id);
                    resultsMessages.Add(baseApp.GetActionResult("Done"));
                    Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(null, "Done"));
                }
                else if (instanceToDelete != null && !(bool)Cmdlet.Force) {
                    // Names are collected with a trailing ", ". For example, "A, B, " is printed
                    // as "A, B" after the last two characters are cut.
                    foundedAppsString += instanceToDelete.AppName + ", ";
                }
                else {
                    Logger.LogInformation($"Can`t find app with id {filter.Id}");
                    resultsMessages.Add(baseApp.GetActionResult("Failed"));
                    Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(null, "Failed"));
                }
            }

            // Length over 2 means at least one name was collected, since the shortest entry, one
            // character plus ", ", is 3 long.
            if (!(bool)Cmdlet.Force && foundedAppsString.Length > 2) {
                Logger.LogInformation(
                    $"Founded applications by mention ids: {foundedAppsString.Substring(0, foundedAppsString.Length - 2)}.To remove application use force key");
            }

            return resultsMessages;
        }

  
        /// <summary>
        /// Splits Name on semicolons into app filters and keeps apps that match all four fields of
        /// any filter, as ShowApps does. The apps are then sorted and reloaded either detached
        /// through the helper or attached over engine connections.
        /// </summary>
        public override IEnumerable<QopsActionResult> Reload(string rootDir, string Name, string ServiceUrl, bool detached,
                                                             Dictionary<string, string> placeholders, bool wait,
                                                             bool showLogs, int tail, string sortFilters = null) {
            QcsLocation location;
            try {
                location = this.ConnectProtected();
            }
            catch (Exception ex) {
                Logger.LogException(ex);
                return null;
            }

            var qlikHelper = new QlikSaasHelper(Config, Logger, Cmdlet);
            IEnumerable<AppFilter> filters =
                QopsCmdlet.SplitBySemicolon(Name).Select(x => AppFilter.FromString(x));
            IEnumerable<SenseAppInfo> filteredApps = qlikHelper.GetAllSenseAppsInfo(location)
                                                             .Where(
                                                                 x => filters.Any(f => x.Id.IsMatch(f.Id) 
                                                                                       && x.Name.IsMatch(f.Name)
                                                                                       && x.Owner.name.IsMatch(f.Owner)
                                                                                       && x.Stream.IsMatch(f.Stream)));
            filteredApps = SenseAppInfo.Sort(filteredApps, sortFilters).Select(x => x);

            // In detached mode the apps are only triggered and the result is null, so no per-app
            // results are reported.
            if (detached) {
                return this.ReloadDetached(filteredApps, qlikHelper, wait, showLogs, tail);
            }

            return this.ReloadAtached(filteredApps, qlikHelper, wait, showLogs, tail, location);
        }
    }
}
