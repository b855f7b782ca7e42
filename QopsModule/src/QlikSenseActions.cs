/*
 * Drives a Qlik Sense site for the module's commands. It pulls apps, extensions and data
 * connections from the server into project folders, builds apps back from those folders, and
 * publishes, reloads, lists, exports, imports and removes apps. Commands that work on apps open an
 * engine session through ConnectProtected, which picks the authentication mode from Config and
 * writes the session cookie back into the configuration, and they open a QrsHelper connection for
 * repository calls, usually inside using blocks. Filter strings become AppFilter objects, and an
 * app is kept when every field of at least one filter matches it. Most per-item loops call the
 * cmdlet's HookHelper before and after each item and collect a QopsActionResult whose status is a
 * word such as Done or Failed.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Qlik.Engine;
using Qlik.Sense.Client;
using QmsApi;
using QopsModule.Dtos.QlikSense;
using QopsModule.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Net;
using System.Threading;

namespace QopsModule
{
    /// <summary>
    /// Implements the Qlik Sense side of the QopsActions operations. Config, Cmdlet and Logger are
    /// set in the constructor and read by nearly every method, and ConnectProtected also writes to
    /// Config.
    /// </summary>
    public class QlikSenseActions : QopsActions
    {
        public QlikSenseActions(QopsCmdlet cmdlet, QopsConfig config, Logger logger)
        {
            Config = config;
            Cmdlet = cmdlet;
            Logger = logger;
        }

        /// <summary>
        /// Places the just-built app where the project says it belongs. With a stream name, it
        /// makes sure the stream exists and publishes the app. When an app of the same name already
        /// sits in that stream, it copies the new content over that app so the existing id stays,
        /// and it writes that id into baseApp.Id for the caller. Without a stream, it replaces the
        /// work app named by the project's Id or its stored ReleaseId. Any exception is logged and
        /// swallowed, so BuildDocuments carries on with whatever baseApp.Id holds.
        /// </summary>
        public void PublishApp(QSApp qsApp, ILocation location, QrsHelper qrsHelper, IApp app, string prjPath, QlikSenseBaseOutput baseApp)
        {
            try
            {
                var appId = app.GetAppIdentifier();
                // If publishing into stream
                if (!string.IsNullOrEmpty(qsApp.Properites.Stream))
                {
                    //Trying to get stream
                    var streams = location.Hub().GetStreamList();
                    // Stream names are matched exactly, and the first match wins if several
                    // streams share a name.
                    var stream = streams.FirstOrDefault(x => x.Name == qsApp.Properites.Stream);

                    // Creating stream
                    if (stream == null)
                    {
                        Logger.LogInformation($"Cannot publish app '{qsApp.Properites.Name}' to stream '{qsApp.Properites.Stream}': stream not found. Creating stream...");
                        qrsHelper.CreateStream(qsApp.Properites.Stream);
                        Logger.LogInformation("Stream creating...");
                        // The list is read again because the one fetched above was taken before
                        // the repository created the stream.
                        streams = location.Hub().GetStreamList();
                        stream = streams.FirstOrDefault(x => x.Name == qsApp.Properites.Stream);

                        if (stream == null)
                        {
                            Logger.LogError($"Cannot publish app '{qsApp.Properites.Name}' to stream '{qsApp.Properites.Stream}': Cannot create stream. Please, check if you have rights to create streams.");
                            // Returning here leaves baseApp.Id unchanged, so the caller goes on
                            // with the built app's own id.
                            return;
                        }
                        else
                        {
                            Logger.LogInformation("Stream created...");
                        }
                    }

                    Logger.LogInformation($"Publishing into {stream.Id}...");

                    // The search runs before the Publish call, so it finds the app that was
                    // already in the target stream under the project's name, not the one being
                    // published now. Each app on the server is resolved through GetSenseAppInfo
                    // with the repository helper to read its stream.
                    SenseAppInfo prevApp = location.GetAppIdentifiers().Where(x => x.AppName == qsApp.Properites.Name).Select(x => x.GetSenseAppInfo(qrsHelper)).Where(x => x.Stream == qsApp.Properites.Stream).FirstOrDefault();
                    var name = qsApp.Properites.Name;

                    // The built app is published under the project name. When prevApp exists,
                    // ReplaceApp then copies this app's content into prevApp, with true passed as
                    // its last argument.
                    app.Publish(stream.Id, name);

                    if (prevApp != null)
                    {
                        Logger.LogInformation($"Replacing app {prevApp.Id}");
                        // From here on, the caller's bookmark, owner, property and hash steps
                        // target prevApp.Id, because baseApp.Id now holds it.
                        qrsHelper.ReplaceApp(appId.AppId, prevApp.Id, true);
                        baseApp.Id = prevApp.Id;
                    }
                    else
                    {
                        // public first time          
                        qsApp.LocalProperties.ReleaseId = appId.AppId;
                        // Recording the new app's id as ReleaseId in the project's local
                        // properties lets a later build without a stream find this app again
                        // through the ReleaseId branch below.
                        QsFileAdapter.SaveLocalProperties(qsApp, prjPath, Logger);
                    }
                }
                else
                {
                    string replaceApp = null;
                    // The project Id is tried first and the stored ReleaseId second. An empty
                    // ReleaseId is skipped before HasAppWithId is called.
                    if (location.HasAppWithId(qsApp.Properites.Id))
                    {
                        replaceApp = qsApp.Properites.Id;
                    }
                    else if (!string.IsNullOrEmpty(qsApp.LocalProperties.ReleaseId) && location.HasAppWithId(qsApp.LocalProperties.ReleaseId))
                    {
                        replaceApp = qsApp.LocalProperties.ReleaseId;
                    }

                    if (replaceApp != null)
                    {
                        Logger.LogInformation($"Replacing local app: {appId.AppId}->{replaceApp}");
                        baseApp.Id = replaceApp;
                        // baseApp.Id is set before ReplaceApp is called, so even if the call
                        // throws, the caller's later steps already point at the existing app.
                        qrsHelper.ReplaceApp(appId.AppId, replaceApp, true);
                    }
                    else
                    {
                        // public first time          
                        qsApp.LocalProperties.ReleaseId = appId.AppId;
                        QsFileAdapter.SaveLocalProperties(qsApp, prjPath, Logger);
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception goes only to the debug log. The error line names the app and
                // the stream but not the cause.
                Logger.LogDebug(ex.ToString());
                Logger.LogError($"Cannot publish app '{qsApp.Properites.Name}' to stream '{qsApp.Properites.Stream}'");
            }
        }

        /// <summary>
        /// Picks at most one owner change for the app with the given id. When publishing, the owner
        /// stored in the project is used if it differs from currentOwner. When not publishing, an
        /// explicit ownerToSet string is used as given. In every other case, nothing is sent to the
        /// repository.
        /// </summary>
        public void SetAppOwner(QSApp qsApp, bool publish, QrsHelper qrsHelper, string id, QopsOwner currentOwner, string ownerToSet)
        {
            string ownerString = null;

            if ((currentOwner != qsApp.Properites.Owner) & publish)
            {
                // The C# literal "\\\\" is two backslash characters, so directory DOMAIN and name
                // user1 produce DOMAIN, two backslashes, then user1.
                ownerString = qsApp.Properites.Owner.userDirectory + "\\\\" + qsApp.Properites.Owner.name;
            }
            else if (ownerToSet != null && !publish)
            {
                ownerString = ownerToSet;
            }

            if (ownerString != null)
            {
                qrsHelper.ChangeAppOwner(id, ownerString);
            }
        }

        /// <summary>
        /// Creates an app and retries only when the engine reports the 1006 "app not found"
        /// failure. There are up to 10 attempts with a 2-second sleep after each failure, so about
        /// 20 seconds of waiting before it gives up. It then throws an exception carrying the same
        /// message. Any other MethodInvocationException is rethrown on the first attempt, and
        /// exceptions of other types are not caught.
        /// </summary>
        public static IAppIdentifier CreateAppWithRetries(string name, ILocation location)
        {
            for (var i = 0; i < 10; i++)
            {
                try
                {
                    return location.CreateAppWithName(name);
                }
                catch (Qlik.Engine.MethodInvocationException ex)
                {
                    // The check compares the exact message text, so any other wording from the
                    // engine is treated as a non-retried error.
                    if (ex.Message == "Application could not be created [1006]:app not found()")
                    {
                        Thread.Sleep(2000);
                        continue;
                    }
                    throw ex;
                }
            }
            throw new Exception("Application could not be created [1006]:app not found()");
        }

        /// <summary>
        /// Chooses the app the build writes into and reports through createdNewApp whether it had
        /// to create one. The candidate comes from GetExistingAppId over the location's apps, and
        /// its repository info decides the branch. When publishing, an in-place build copies the
        /// candidate; otherwise a fresh app is created. When not publishing, the candidate is
        /// reused only if it is unpublished and owned by currentOwner; otherwise a new app is
        /// created. The copy branch never sets createdNewApp, so an in-place publish still counts
        /// as an update of existing content.
        /// </summary>
        public IAppIdentifier GetCurrentAppId(QrsHelper qrsHelper, ILocation location, QSApp qsApp, bool inplace, bool publish, string currentOwner, ref bool createdNewApp)
        {
            IAppIdentifier appId = GetExistingAppId(location.GetAppIdentifiers(), publish, qsApp);
            var appInfo = appId?.GetSenseAppInfo(qrsHelper);
            IAppIdentifier result;

            // app is supposed to be published
            if (publish)
            {
                // app is supposed to be inplace changed and app to be changed exists
                if (inplace && appInfo != null)
                {
                    // CopyApp returns the id of the copy. The build then edits this copy, and
                    // PublishApp later moves its content onto the app in the stream.
                    var newApp = qrsHelper.CopyApp(appInfo.Id, appInfo.Name);
                    result = location.AppWithId(newApp);
                    Logger.LogInformation($"Created new app: {result.AppName}({result.AppId})");
                }
                else
                {
                    // app doesnt exist, create app and publish
                    result = CreateAppWithRetries(qsApp.Properites.Name, location);
                    Logger.LogInformation($"Created new app: {result.AppName}({result.AppId})");
                    createdNewApp = true;
                }
            }
            else
            {
                // app not supposed to be published and app doesnt exist
                if (appInfo == null)
                {
                    result = CreateAppWithRetries(qsApp.Properites.Name, location);
                    Logger.LogInformation($"Created new app: {result.AppName}({result.AppId})");
                    createdNewApp = true;
                }
                // app not supposed to be published and app exists in work
                else if (!appInfo.Published && appInfo.Owner.name == currentOwner)
                {
                    // Reuse is limited to an unpublished app whose owner name equals currentOwner;
                    // only the name is compared, not the user directory.
                    result = location.AppWithId(appInfo.Id);
                    Logger.LogInformation($"Found existing app:  {result.AppName}({result.AppId})");
                }
                else
                {
                    // app not supposed to be published and app doesnt exist in work
                    result = CreateAppWithRetries(appInfo.Name, location);
                    Logger.LogInformation($"Created new app: {result.AppName}({result.AppId})");
                    createdNewApp = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Builds all (or filtered) applications in current location from the DTOs stored in file system
        /// </summary>
        /// <param name="useBuildDiffs">Flag indicates either all files should be snatched or only changed since last run</param>
        public override IEnumerable<QopsActionResult> BuildDocuments(bool includeBookmarks, bool allBookmarks, string RootDir, bool useLocalExtensions, string[] ReduceList, bool reload, bool useBuildDiffs, string[] Filter, bool skipCustomProperties, Dictionary<string, string> placeholders, bool inplace, bool publish = false, bool removeArtefacts = false, string sortFilters = null, string ownerToSet = null)
        {
            // Backslashes become forward slashes before the root is used, so C:\repo\apps becomes
            // C:/repo/apps. The build then reads and locates each project, writes its content,
            // saves the app, optionally publishes it, changes its owner and custom properties,
            // records a hash, and optionally reloads the app and deletes the project folder.
            RootDir = RootDir.Replace("\\", "/");

            var results = new List<QopsActionResult>();

            using (ILocation location = ConnectProtected())
            {
                // The project folders under RootDir are filtered and ordered by sortFilters. The
                // result is counted once for the guard below and then walked by the loop.
                var filteredAppProperties = GetFilteredAppProperties(RootDir, Filter, sortFilters);
                // Cancel when there are more than 10 apps in built it
                if (!IsMoreTen(filteredAppProperties.Count()))
                {
                    // Returning null, rather than an empty list, marks a run stopped by the
                    // IsMoreTen check; no repository connection has been opened yet at this point.
                    return null;
                }

                using (QrsHelper qrsHelper = new QrsHelper(Logger))
                {
                    // One repository connection is opened here and shared by every app in the
                    // loop.
                    qrsHelper.Connect(Config, Cmdlet);

                    RepositoryInfoHelper repo = new RepositoryInfoHelper(Logger);
                    repo.RegisterProject(RootDir);

                    foreach (var appProperty in filteredAppProperties)
                    {
                        // Starts with the folder's name and id. They are overwritten with the
                        // target app's values once that app is known, so results and hooks for
                        // earlier failures report the folder's values.
                        QlikSenseBaseOutput baseApp = new QlikSenseBaseOutput
                        {
                            Name = appProperty.Name,
                            Id = appProperty.Id
                        };

                        try
                        {
                            Logger.LogInformation($"Reading app: {appProperty.prjPath}");
                            QSApp qsApp = null;
                            try
                            {
                                // This first read passes true as the fourth argument and no
                                // changed-file list. It is used to pick the target app and to feed
                                // the before-hook; the project is read again once the changed
                                // files are known.
                                qsApp = QsFileAdapter.Create(appProperty.prjPath, Logger, Config.EOL, true).Load(skipCustomProperties, placeholders, includeBookmarks, allBookmarks, Config.GetHost(), !Config.SkipExtensions);
                                Cmdlet.HookHelper.StartBeforeScriptInLoop(qsApp.GetSenseParameters());
                            }
                            catch (InvalidPrjStructureException ex)
                            {
                                Logger.LogException(ex);
                                results.Add(baseApp.GetActionResult("Failed"));
                                Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(status: "Failed"));
                                // A malformed project stops the whole run: the results so far are
                                // returned and the remaining apps are not built.
                                return results;
                            }

                            // Getting current owner
                            string currentOwner = qrsHelper.GetCurrentOwner();
                            bool createdNewApp = false;
                            // createdNewApp starts false and becomes true only when
                            // GetCurrentAppId creates an app.
                            var appId = GetCurrentAppId(qrsHelper, location, qsApp, inplace, publish, currentOwner, ref createdNewApp);

                            // there is no sense in inplace build if it was new app
                            bool appInplace = inplace && (!createdNewApp);

                            // This info is read before anything is written, so appInfo.Owner is
                            // the owner before the build; SetAppOwner compares against it at the
                            // end.
                            SenseAppInfo appInfo = appId.GetSenseAppInfo(qrsHelper);

                            baseApp.Name = appId.AppName;
                            baseApp.Id = appId.AppId;

                            // The git helper is tied to the repository path, this project folder
                            // and the repository connection. It supplies the change list below and
                            // records the app hash after the build.
                            GitHelper gitHelper = new GitHelper(Cmdlet.SessionState, Cmdlet.Configurator.RepositoryPath, appProperty.prjPath, qrsHelper);

                            using (IApp app = location.App(appId))
                            {
                                // A single "*" entry is the change list for new apps and whenever
                                // useBuildDiffs is off.
                                var changedFiles = new[] { "*" };
                                if ((!createdNewApp) & useBuildDiffs)
                                {
                                    changedFiles = gitHelper.LoadChangedFiles(appId.AppId).ToArray();
                                }

                                // With diffs on, an existing app and nothing changed, the app is
                                // reported Done and left untouched: no property writes, publish,
                                // reload or artefact removal. Leaving through continue still
                                // disposes app through the using block.
                                if ((!changedFiles.Any()) & useBuildDiffs & (!createdNewApp))
                                {
                                    results.Add(baseApp.GetActionResult("Done"));
                                    Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(status: "Done"));
                                    continue;
                                }

                                // SetLocalProperies receives the server info and the publish flag
                                // before the project is read a second time.
                                SetLocalProperies(appInfo, qsApp, appProperty.prjPath, publish);

                                Logger.LogInformation($"Reading app: {appProperty.prjPath}");
                                try
                                {
                                    // The second read passes false as the fourth argument together
                                    // with changedFiles and replaces qsApp. Everything applied
                                    // below comes from this object.
                                    qsApp = QsFileAdapter.Create(appProperty.prjPath, Logger, Config.EOL, false, changedFiles).Load(skipCustomProperties, placeholders, includeBookmarks, allBookmarks, Config.GetHost(), !Config.SkipExtensions);
                                    Cmdlet.HookHelper.StartBeforeScriptInLoop(qsApp.GetSenseParameters());
                                }
                                catch (InvalidPrjStructureException ex)
                                {
                                    Logger.LogException(ex);
                                    results.Add(baseApp.GetActionResult("Failed"));
                                    Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(status: "Failed"));
                                    return results;
                                }
                                catch (Exception ex)
                                {
                                    // Any other failure in this read is reported as a version
                                    // mismatch. Unlike the structure error above, the loop moves
                                    // on to the next app.
                                    Logger.LogError($"Looks like repository version is newer than QOps version. Try to update to newer version to be able to work with this application");
                                    Logger.LogDebug(ex);
                                    results.Add(baseApp.GetActionResult("Failed"));
                                    Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(status: "Failed"));
                                    continue;
                                }

                                // Extensions are uploaded before any app content is written. Each
                                // one is converted through QrsExtensionFull and ToQSExtension for
                                // this host.
                                if (qsApp.Extensions.Any())
                                {
                                    Logger.LogInformation("Uploading extensions");
                                    qrsHelper.CreateExtensions(qsApp.Extensions.Select(x => (QrsExtensionFull)x).Select(x => x.ToQSExtension(appProperty.prjPath, Config.GetHost())), appProperty.prjPath, false, true);
                                }

                                // The Set calls run in this fixed order. Only the script,
                                // bookmarks and final save steps receive appInplace.
                                // RestoreFieldSelections and SaveApp come last, so the saved app
                                // holds the result of every earlier step.
                                SetAppProps(app, qsApp);
                                SetDimensions(app, qsApp);
                                SetAppMeasures(app, qsApp);
                                SetAppMasterObjects(app, qsApp);
                                SetAppGenericObjects(app, qsApp);
                                SetAppLibraryContent(app, qsApp, qrsHelper);
                                SetAppSnapshots(app, qsApp);
                                SetAppStories(app, qsApp);
                                SetAppVariables(app, qsApp);
                                SetAppSheets(app, qsApp, useLocalExtensions, RootDir);
                                SetAppScript(app, qsApp, appInplace);
                                SetAppBookmarks(app, qsApp, appInplace);
                                RestoreFieldSelections(app, qsApp.Selections);
                                SaveApp(app, appInplace);

                                // Publish
                                if (publish)
                                {
                                    // PublishApp may point baseApp.Id at the app it replaced. That
                                    // is why the bookmark, owner, custom-property and hash steps
                                    // below use baseApp.Id rather than appId.
                                    PublishApp(qsApp, location, qrsHelper, app, appProperty.prjPath, baseApp);

                                    // Publishing marked bookmarks, in the app that holds the content after
                                    // PublishApp (baseApp.Id)
                                    using (IApp publishedApp = location.App(location.AppWithId(baseApp.Id)))
                                    {
                                        foreach (var bookmark in qsApp?.Bookmarks?.Where(x => x.Published))
                                        {
                                            publishedApp.GetGenericBookmark(bookmark.Id).Publish();
                                        }
                                    }
                                }

                                // Changing owner
                                SetAppOwner(qsApp, publish, qrsHelper, baseApp.Id, appInfo.Owner, ownerToSet);

                                // Custom properties are sent only when the project holds at least
                                // one for the current host, and then the whole list is passed to
                                // PutApp.
                                if (qsApp.Properites.Properties.Where(x => x.server == Config.GetHost()).Any())
                                {
                                    qrsHelper.PutApp(baseApp.Id, qsApp.Properites.Properties);
                                }

                                // The hash is saved under baseApp.Id, the app that holds the
                                // content after publishing.
                                gitHelper.SaveAppHash(baseApp.Id);
                            }

                            if (reload)
                            {
                                // The reload opens appId, the built app. After a replace during
                                // publishing, that is not the same app as baseApp.Id.
                                using (IApp app = location.App(appId))
                                {
                                    bool reloadResult = ReloadAfterBuild(app);
                                    if (!reloadResult)
                                    {
                                        results.Add(baseApp.GetActionResult("Reloading Failed"));
                                        Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(status: "Reloading Failed"));
                                        // A failed reload is reported as "Reloading Failed" and
                                        // the loop continues, so the project folder is kept even
                                        // when removeArtefacts is set.
                                        continue;
                                    }
                                }
                            }

                            if (removeArtefacts)
                            {
                                // The project folder is deleted recursively, and only after the
                                // build and any reload have succeeded.
                                Directory.Delete(appProperty.prjPath, true);
                            }

                            results.Add(baseApp.GetActionResult("Done"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(status: "Done"));
                        }
                        catch (Exception ex)
                        {
                            Logger.LogError(ex.Message);
                            Logger.LogDebug(ex);
                            results.Add(baseApp.GetActionResult("Failed"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(baseApp.GetDictionary(status: "Failed"));
                            // Any other exception also ends the run early and returns the partial
                            // results.
                            return results;
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Opens an engine session for the configured authentication mode and checks that it is
        /// alive, retrying once through a recursive call with retry set. On success, every request
        /// carries an X-Qops-Command header naming the cmdlet type, and the session cookie is
        /// stored in Config and saved. Exceptions while connecting are wrapped in an exception that
        /// starts with "Error while connecting to QlikSense". A session that is still dead after
        /// the retry also ends in an exception.
        /// </summary>
        public ILocation ConnectProtected(bool retry = false)
        {
            // 3600000 ms is one hour. The timeout is a static setting, so it applies to every RPC
            // connection in the process, including long reloads and saves.
            Qlik.Sense.JsonRpc.RpcConnection.Timeout = 3600000;
            ILocation result = null;
            try
            {
                switch (Config.QlikSenseAuthMode)
                {
                    case QlikSenseAuthMode.Certificate:
                        {
                            result = GetSenseClientByCertificate();
                            break;
                        }
                    case QlikSenseAuthMode.QopsProxyViaAzureAD:
                        {
                            result = GetSenseClientWithProxyViaAzure();
                            break;
                        }
                    case QlikSenseAuthMode.JWT:
                        {
                            result = GetSenseClientWithJWT();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                result?.Dispose();
                throw new Exception("Error while connecting to QlikSense: " + ex.Message, ex);
            }

            if (!result.IsAlive())
            {
                if (!retry)
                {
                    Logger.LogInformation("QlikSense connection is not alive. Reconnecting..");
                    // The retry builds a new session from scratch, which for the proxy and JWT
                    // modes also means a new token refresh or a new repository session.
                    return ConnectProtected(true);
                }
                else
                {
                    result.GetAppIdentifiers();
                    throw new Exception("QlikSense connection is not alive. Please, try again");
                }
            }

            var location = result as Qlik.Sense.JsonRpc.ILocation;
            // The three auth helpers already cast their location to the JsonRpc ILocation, and the
            // header and cookie are read through that same interface.
            location.CustomUserHeaders.Add("X-Qops-Command", Cmdlet.GetType().Name);
            // The cookie is copied into Config, and the configuration is written with
            // SaveConfig(Config, false, false), the same call RefreshTokens makes.
            Config.SenseSessionCookie = location.SessionCookie;
            Logger.LogInformation("Saving cookie...");
            var configurator = new QopsConfigurator(Cmdlet, Logger);
            configurator.SaveConfig(Config, false, false);
            return result;
        }

        /// <summary>
        /// Downloads matching apps as QVF files into folderPath, with or without data. A failure to
        /// reach the engine or the repository is logged and returns null. Matching apps are ordered
        /// by sortFilters and mapped back to their engine identifiers for GetAndSaveQVFFile.
        /// </summary>
        public override IEnumerable<QopsActionResult> ExportQVF(string folderPath, string[] Filter, bool noData, string sortFilters)
        {
            folderPath = folderPath.Replace("\\", "/");

            ILocation location;

            try
            {
                location = ConnectProtected();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return null;
            }

            using (location)
            {
                using (QrsHelper qrsHelper = new QrsHelper(Logger))
                {
                    try
                    {
                        qrsHelper.Connect(Config, Cmdlet);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError("Cant connect to QRSApi");
                        Logger.LogException(ex);
                        return null;
                    }

                    var filters = Filter.Select(x => AppFilter.FromString(x));

                    var appIds = location.GetAppIdentifiers();

                    var sApps = appIds.Select(x => x.GetSenseAppInfo(qrsHelper));
                    // An app is kept when its Id, Name, Owner name and Stream all match the same
                    // filter; any one matching filter is enough.
                    var filteredApps = sApps.Where(x => filters.Any(f =>
                        x.Id.IsMatch(f.Id) &&
                        x.Name.IsMatch(f.Name) &&
                        x.Owner.name.IsMatch(f.Owner) &&
                        x.Stream.IsMatch(f.Stream)));
                    filteredApps = SenseAppInfo.Sort(filteredApps, sortFilters);

                    var filteredAppIdentifiers = filteredApps.Select(x =>
                        appIds.FirstOrDefault(y => x.Id == y.AppId));

                    return qrsHelper.GetAndSaveQVFFile(filteredAppIdentifiers, noData, folderPath);
                }
            }
        }

        /// <summary>
        /// Lists repository data connections whose Id and Name both match at least one filter.
        /// </summary>
        public override IEnumerable<IQlikSenseBaseOutput> GetDataconnections(IEnumerable<QlikSensePrepareExtensionFilter> filters)
        {
            using (QrsHelper qrsHelper = new QrsHelper(Logger))
            {
                qrsHelper.Connect(Config, Cmdlet);
                var conns = qrsHelper.GetDataConnectionsWithId();

                conns = conns.Where(x =>
                       filters.Any(f =>
                       x.Id.IsMatch(f.Id) &&
                       x.Name.IsMatch(f.Name)));

                return conns;
            }
        }

        public override IEnumerable<IQlikSenseBaseOutput> GetExtensions(IEnumerable<ExtesionFilter> filters)
        {
            var configurator = new QopsConfigurator(Cmdlet, Logger);
            configurator.AppendLineToGitignore("Extensions/*.local.json");
            using (QrsHelper qrsHelper = new QrsHelper(Logger))
            {
                qrsHelper.Connect(Config, Cmdlet);
                var extensions = qrsHelper.GetExtensionsInfo();

                extensions = extensions.Where(x =>
                       filters.Any(f => x.Name.IsMatch(f.Name)));

                return extensions;
            }
        }

        /// <summary>
        /// Uploads each QVF file to the repository under a name taken from its file name. Each file
        /// gets its own before-hook and after-hook call with a dictionary holding Path and then
        /// Status. A failure is recorded for that file and does not stop the rest. A repository
        /// connection failure returns null.
        /// </summary>
        public override IEnumerable<QopsActionResult> ImportQVF(string[] filePathes, bool noData)
        {
            using (QrsHelper qrsHelper = new QrsHelper(Logger))
            {
                try
                {
                    qrsHelper.Connect(Config, Cmdlet);
                }
                catch (Exception ex)
                {
                    Logger.LogError("Cant connect to QRSApi");
                    Logger.LogException(ex);
                    return null;
                }

                var results = new List<QopsActionResult>();

                foreach (var filePath in filePathes)
                {
                    var name = filePath;
                    // The name is the last path segment up to its first dot, so C:/in/Sales.v2.qvf
                    // gives Sales.
                    name = filePath.Split(new[] { '/', '\\' }).Last().Split(new[] { '.' }).First();

                    var dict = new Dictionary<string, object>
                    {
                        {"Path", filePath }
                    };
                    Cmdlet.HookHelper.StartBeforeScriptInLoop(dict);

                    try
                    {
                        var content = File.ReadAllBytes(filePath);
                        Logger.LogInformation("Uploading " + name);
                        // The result returned by UploadQVF is added as is.
                        results.Add(qrsHelper.UploadQVF(content, name, noData));
                        dict.Add("Status", "Done");
                        Cmdlet.HookHelper.StartAfterScriptInLoop(dict);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(ex.Message);
                        Logger.LogDebug(ex);
                        results.Add(new QopsActionResult
                        {
                            Name = name,
                            Status = "Failed"
                        });
                        dict.Add("Status", "Failed");
                        Cmdlet.HookHelper.StartAfterScriptInLoop(dict);
                    }
                }

                return results;
            }
        }

        /// <summary>
        /// Asks the proxy's lease-licence endpoint for a license key with an empty POST, authorised
        /// by the stored OAuth access token. A reply with success set to false raises an exception
        /// carrying its message. An HTTP error is logged and rethrown with its status and the
        /// response body.
        /// </summary>
        public string LeaseLicense()
        {
            // ConnectProtected runs first. In the proxy mode it refreshes the access token that
            // the header below sends.
            ConnectProtected();
            var path = Path.Combine(Config.SenseUrl, "api/proxy-administration/lease-licence");
            var request = (HttpWebRequest)WebRequest.Create(path);
            request.Method = "POST";
            request.Headers.Add("X-Qops-Authorization", Config.QlikSenseOAuthAccessToken);
            request.ContentLength = 0;
            try
            {
                var response = (HttpWebResponse)request.GetResponse();

                var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                var jS = JToken.Parse(responseString);
                if (!(bool)jS["success"])
                {
                    throw new Exception(jS["message"].ToString());
                }
                return (string)jS["licenseKey"];
            }
            catch (WebException ex)
            {
                Logger.LogException(ex);
                throw new Exception($"Status: {ex.Status}. Response: {new StreamReader(ex.Response.GetResponseStream()).ReadToEnd()}");
            }
        }

        /// <summary>
        /// Saves data connections from the server into rootDir. It takes the names of the
        /// connections whose Id and Name match a filter, fetches full details for those names
        /// ordered by sortFilter, and writes them out through QsFileAdapter with the hook helper
        /// passed along.
        /// </summary>
        public override IEnumerable<ExtensionResult> PrepareDataConnections(IEnumerable<QlikSensePrepareExtensionFilter> filters, string sortFilter, string rootDir)
        {
            using (QrsHelper qrsHelper = new QrsHelper(Logger))
            {
                qrsHelper.Connect(Config, Cmdlet);
                var conns = qrsHelper.GetDataConnectionsNames();

                var filteredConns = conns.Where(x =>
                       filters.Any(f =>
                       x.Id.IsMatch(f.Id) &&
                       x.Name.IsMatch(f.Name)));

                var qrsConns = qrsHelper.GetDataConnectionsInfo(sortFilter, filteredConns.Select(x => x.Name).ToArray());

                return QsFileAdapter.Create(rootDir, Logger, Config.EOL).SaveDataConnections(qrsConns, Cmdlet.HookHelper, Config.GetHost());
            }
        }

        /// <summary>
        /// Keeps extensions whose repository name or local name matches any filter. For every
        /// extension left out, it disposes the content streams of its references, while the kept
        /// ones stay open for CreateExtensions.
        /// </summary>
        private IEnumerable<QSExtension> FilterAndDispose(IEnumerable<QSExtension> extensions, IEnumerable<ExtesionFilter> filters)
        {
            // Extensions without local properties can match only on their repository name.
            var localFilteredExt = extensions.Where(x => filters.Any(f => x.Properties.Name.IsMatch(f.Name) || (x?.LocalProperties != null && x.LocalProperties.Name.IsMatch(f.Name))));
            var notNeededExts = extensions.Except(localFilteredExt);
            foreach (var notNeededExt in notNeededExts)
            {
                foreach (var reference in notNeededExt.References)
                {
                    reference.Content?.DisposeAllStreams();
                }
            }
            return localFilteredExt;
        }
        /// <summary>
        /// Creates data connections on the server from the files in rootDir whose name matches a
        /// filter, in sortFilter order.
        /// </summary>
        public override IEnumerable<ExtensionResult> BuildDataConnections(IEnumerable<ExtesionFilter> filters, string sortFilter, string rootDir)
        {
            using (QrsHelper qrsHelper = new QrsHelper(Logger))
            {
                qrsHelper.Connect(Config, Cmdlet);

                var locConns = QsFileAdapter.Create(rootDir, Logger, Config.EOL).LoadDataConnections();
                var filteredLocConns = locConns.Where(x => filters.Any(f => x.Name.IsMatch(f.Name)));

                return qrsHelper.CreateDataConnections(filteredLocConns, sortFilter);
            }
        }

        /// <summary>
        /// Uploads extensions from rootDir. It adds the same .gitignore line as GetExtensions,
        /// loads every extension, narrows the set with FilterAndDispose, and passes
        /// skipCustomProperties, publish and sortFilter through to CreateExtensions.
        /// </summary>
        public override IEnumerable<ExtensionResult> BuildExtensions(IEnumerable<ExtesionFilter> filters, string sortFilter, string rootDir, bool skipCustomProperties, bool publish)
        {
            var configurator = new QopsConfigurator(Cmdlet, Logger);
            configurator.AppendLineToGitignore("Extensions/*.local.json");
            using (QrsHelper qrsHelper = new QrsHelper(Logger))
            {
                qrsHelper.Connect(Config, Cmdlet);

                var cachedExtensions = QsFileAdapter.Create(rootDir, Logger, Config.EOL).LoadExtensions(false, Config.GetHost(), false);
                Logger.LogDebug($"Loaded {cachedExtensions.Count()} extensions ");
                // Filter is after load, cause there is custom properties
                cachedExtensions = FilterAndDispose(cachedExtensions, filters);

                return qrsHelper.CreateExtensions(cachedExtensions, rootDir, skipCustomProperties, publish, sortFilter);
            }
        }

        /// <summary>
        /// Pulls apps from the server into project folders. Every server app is resolved to its
        /// repository info and paired with a project path by GetAppsWithDirectories. For each app
        /// it reads the script, variables, master items, stories, snapshots, bookmarks, sheets,
        /// library content and selections, merges the properties with any existing project, and
        /// saves a QSApp through QsFileAdapter. The first app that fails stops the run and returns
        /// the results so far.
        /// </summary>
        public override IEnumerable<QopsActionResult> PrepareDocuments(bool includeBookmarks, string RootDir, bool maintainExtensions, string[] ReduceList, bool allBookmarks, string[] Filter, bool allSheets, bool allVariables, bool noData, bool skipCustomProperties, string sortFilters)
        {
            RootDir = RootDir.Replace("\\", "/");

            using (ILocation location = ConnectProtected())
            {
                using (QrsHelper qrsHelper = new QrsHelper(Logger))
                {
                    try
                    {
                        qrsHelper.Connect(Config, Cmdlet);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError("Cant connect to QRSApi");
                        Logger.LogException(ex);
                        return null;
                    }

                    RepositoryInfoHelper repo = new RepositoryInfoHelper(Logger);
                    repo.RegisterProject(RootDir);

                    var appIds = location.GetAppIdentifiers();
                    var allApps = appIds.Select(x => x.GetSenseAppInfo(qrsHelper));
                    var appsWithDirectories = GetAppsWithDirectories(Filter, RootDir, allApps, Config.AppSubfolders);
                    var filteredApps = appsWithDirectories.Select(x => x.senseAppInfo);

                    // Check for duplicates
                    var hasDuplicateNames = filteredApps.GroupBy(x => x.Name)
                        .Any(g => g.Count() > 1);
                    // Two or more apps sharing a name stop the run with null unless Force is set.
                    if (hasDuplicateNames & !Cmdlet.Force)
                    {
                        Logger.LogError("Warning: there are some duplicate names. Please, specify filter options");
                        return null;
                    }
                    if (Cmdlet.Force)
                    {
                        // With Force, one app per name is kept: the first in the order
                        // GetAppsWithDirectories gave them, before sorting.
                        filteredApps = filteredApps.GroupBy(x => x.Name).Select(y => y.First());
                    }

                    filteredApps = SenseAppInfo.Sort(filteredApps, sortFilters);

                    if (!IsMoreTen(filteredApps.Count()))
                    {
                        return null;
                    }

                    var output = new List<QopsActionResult>();

                    foreach (var appInfo in filteredApps)
                    {
                        // prjPath starts empty so the failure hook still receives a path string if
                        // the lookup below throws.
                        var prjPath = "";
                        var qsBase = new QlikSenseBaseOutput
                        {
                            Id = appInfo.Id,
                            Name = appInfo.Name
                        };

                        try
                        {
                            var appId = appIds.FirstOrDefault(x => appInfo.Id == x.AppId);
                            // The folder comes from the pairing built above and is matched by app
                            // id.
                            prjPath = appsWithDirectories.FirstOrDefault(x => x.senseAppInfo.Id == appInfo.Id).prjPath;
                            QSApp projectApp = null;

                            // A folder that does not exist yet means a first pull, and only the
                            // server app is used.
                            if (!Directory.Exists(prjPath))
                            {
                                Logger.LogInformation($"Working with app: {appId.AppName}({appId.AppId}) ");
                            }
                            else
                            {
                                projectApp = QsFileAdapter.Create(prjPath, Logger, Config.EOL, true).Load(skipCustomProperties, includeBookmarks: includeBookmarks, allBookmarks: allBookmarks, host: Config.GetHost());
                                Logger.LogInformation($"Working with app: {projectApp.Properites.Name}({projectApp.Properites.Id}) ");

                                // When the project holds a work-app id in LocalProperties.Id and
                                // that app is still on the server, the pull reads from that app
                                // instead of the one the filter matched.
                                var sourceId = projectApp?.LocalProperties?.Id;
                                if (sourceId != null)
                                {
                                    var workAppId = location.GetAppIdentifiers().FirstOrDefault(x => x.AppId == sourceId);
                                    if (workAppId != null)
                                    {
                                        appId = workAppId;
                                        Logger.LogInformation($"Found app in Work: {appId.AppName}({appId.AppId})");
                                    }
                                }
                            }

                            Cmdlet.HookHelper.StartBeforeScriptInLoop(qsBase.GetDictionary(prjPath, null, projectApp?.Properites?.Id));
                            var appSenseInfo = appId.GetSenseAppInfo(qrsHelper);
                            using (var app = location.App(appId, noData: noData))
                            {
                                // Tags and custom properties come from the app's full repository
                                // record.
                                var qrsApp = qrsHelper.GetAppFullById(appId.AppId);

                                var prop = app.GetAppProperties();
                                // The app id inside the thumbnail url is replaced by _self, so the
                                // saved value does not carry this app's id.
                                var res = new QSAppProperties
                                {
                                    Id = appId.AppId,
                                    Name = appId.AppName,
                                    ThumbnailUrl = prop.Thumbnail.Url?.Replace(appId.AppId, "_self"),
                                    Description = prop.Get<string>("description"),
                                    Owner = appSenseInfo.Owner,
                                    Published = appSenseInfo.Published,
                                    Stream = appSenseInfo.Stream,
                                    Properties = QrsExtensionFull.ToProperties(qrsApp.tags.Select(x => x.ToTag(Config.GetHost())), qrsApp.customProperties, Config.GetHost()).ToList()
                                };

                                QSAppProperties respLocal = null;
                                // When a project exists, its custom properties for other servers
                                // are added next to this server's. respLocal records the server's
                                // view, and the saved properties become the project's own, taking
                                // only Properties, ThumbnailUrl and Description from the server.
                                if (((projectApp?.LocalProperties != null) || (projectApp?.Properites != null)))
                                {
                                    if ((projectApp.Properites.Properties.Any()))
                                    {
                                        res.Properties.AddRange(projectApp.Properites.Properties.Where(x => x.server != Config.GetHost()));
                                    }

                                    respLocal = new QSAppProperties
                                    {
                                        Id = appId.AppId,
                                        Name = appId.AppName,
                                        ThumbnailUrl = prop.Thumbnail.Url?.Replace(appId.AppId, "_self"),
                                        Description = prop.Get<string>("description"),
                                        Owner = appSenseInfo.Owner,
                                        Published = appSenseInfo.Published,
                                        Stream = appSenseInfo.Stream,
                                        Properties = res.Properties
                                    };

                                    // From here on, res is the project's properties object, so its
                                    // Id, Name, Owner, Published and Stream keep the project's
                                    // values. res and respLocal now share one Properties list.
                                    res = projectApp.Properites;
                                    res.Properties = respLocal.Properties;
                                    res.ThumbnailUrl = respLocal.ThumbnailUrl;
                                    res.Description = respLocal.Description;
                                }

                                var script = app.GetScript();

                                var variables = app.GetVariableList().Layout.VariableList.Items;
                                var variableViews = new List<QSVariable>();

                                foreach (var variable in variables)
                                {
                                    // Variables created by the load script are skipped unless
                                    // allVariables is set. IsScript records which kind each saved
                                    // variable is.
                                    if (allVariables || !variable.IsScriptCreated)
                                    {
                                        variableViews.Add(new QSVariable
                                        {
                                            Definition = variable.Definition,
                                            Description = variable.Description,
                                            Name = variable.Name,
                                            IsScript = variable.IsScriptCreated
                                        });
                                    }
                                }

                                // appInfos is fetched once and reused for stories and snapshots,
                                // while the generic-object query below calls GetAllInfos again.
                                var appInfos = app.GetAllInfos();

                                // These PLINQ queries are deferred: the GetGeneric calls run only
                                // when a result is enumerated, so the enumeration must happen
                                // while app is still open. Without AsOrdered, PLINQ does not keep
                                // the items in source order.
                                var dims = app.GetDimensionList().Layout.DimensionList.Items.AsParallel()
                                    .Select(x => app.GetGenericDimension(x.Info.Id))
                                    .Select(x => QsDimesion.Create(x));

                                var measures = app.GetMeasureList().Layout.MeasureList.Items.AsParallel()
                                    .Select(x => app.GetGenericMeasure(x.Info.Id))
                                    .Select(x => QsMeasure.Create(x));

                                var mObjects = app.GetMasterObjectList().Layout.AppObjectList.Items.AsParallel()
                                    .Select(x => app.GetGenericObject(x.Info.Id))
                                    .Select(x => QsMasterObject.Create(x));

                                // Only ColorMap and appprops objects are saved as generic objects.
                                var genericObjects = app.GetAllInfos().Where(x => x.Type == "ColorMap" || x.Type == "appprops").Select(x => app.GetGenericObject(x.Id)).Select(x => QsGenericObject.Create(x, app));

                                var stories = appInfos.Where(x => x.Type == "story").AsParallel()
                                    .Select(x => app.GetGenericObject(x.Id))
                                    .Select(x => QsStory.Create(x));

                                var snapshots = appInfos.Where(x => x.Type == "snapshot").AsParallel()
                                    .Select(x => app.GetGenericBookmark(x.Id))
                                    .Select(x => QsSnapshot.Create(x));

                                var bookmarks = Dtos.QlikSense.QSBookmark.GetAppBookmarks(app, includeBookmarks, allBookmarks, Config.Mode);

                                var libraryContent = new QsLibraryContentServerHelper(app, qrsHelper);

                                // An unpublished app, or allSheets, takes every sheet. A published
                                // app keeps only the sheets its meta marks as approved.
                                var sheetAndWidgets = ExtractSheetsAndWidgets(app, (!appSenseInfo.Published) | allSheets);
                                // The extensions already stored under RootDir are read so local
                                // widget types can be mapped to repository names below.
                                var extensions = QsFileAdapter.Create(RootDir, Logger, Config.EOLStyle).LoadExtensions(false, Config.GetHost(), true);

                                if (!maintainExtensions)
                                {
                                    // Map Local extensions to global
                                    foreach (var widget in sheetAndWidgets.SelectMany(saw => saw.Widgets))
                                    {
                                        // A widget whose type is a local extension name is
                                        // switched to that extension's repository name. For
                                        // example, type chart-local, whose local entry belongs to
                                        // chart, becomes chart.
                                        var extName = extensions.FirstOrDefault(x => x?.LocalProperties?.Name == widget.Type)?.Properties?.Name;
                                        if (extName != null)
                                        {
                                            widget.ChangeType(extName);
                                        }
                                    }
                                }

                                var cSelection = app.GetCurrentSelection();
                                // Only the current selections that QsSelection marks OneAndOnlyOne
                                // are saved. BuildDocuments later restores qsApp.Selections from
                                // what is written here.
                                var filteredSelections = cSelection.Select(x => QsSelection.Create(x)).Where(x => x.OneAndOnlyOne);
                                IEnumerable<QopsExtension> vizExtensions = new List<QopsExtension>();
                                if (!Config.SkipExtensions)
                                {
                                    // Extension details are requested only for the widget types in
                                    // use, after the renaming above, so renamed widgets ask for
                                    // the repository name.
                                    vizExtensions = qrsHelper.GetExtensions(null, skipCustomProperties, sheetAndWidgets.SelectMany(s => s.Widgets).Select(x => x.Type).ToArray());
                                }

                                var result = new QSApp
                                {
                                    Script = script,
                                    Properites = res,
                                    LocalProperties = respLocal,
                                    Variables = variableViews,
                                    SheetAndWidgets = sheetAndWidgets,
                                    Dimensions = dims,
                                    Measures = measures,
                                    MasterObjects = mObjects,
                                    GenericObjects = genericObjects,
                                    Extensions = vizExtensions,
                                    Stories = stories,
                                    Snapshots = snapshots,
                                    LibraryContent = libraryContent,
                                    Selections = filteredSelections,
                                    Bookmarks = bookmarks
                                };

                                // Save runs inside the using block, so the deferred queries above
                                // can still call the open app.
                                QsFileAdapter.Create(prjPath, Logger, Config.EOL).Save(result, Config.GetHost());
                            }

                            output.Add(qsBase.GetActionResult("Done"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(qsBase.GetDictionary(prjPath, "Done", projectApp?.Properites?.Id));
                        }
                        catch (Exception ex)
                        {
                            Logger.LogError(ex.Message);
                            Logger.LogDebug(ex);
                            output.Add(qsBase.GetActionResult("Failed"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(qsBase.GetDictionary(prjPath, "Failed"));
                            // The first failure returns the results so far and skips the remaining
                            // apps.
                            return output;
                        }
                    }

                    return output;
                }
            }
        }

        /// <summary>
        /// Pulls repository extensions into rootDir and keeps the link between a local copy and the
        /// extension it stands for. Names matching the filters are first translated to the local
        /// copy's name when rootDir already holds one. The extensions are then fetched under those
        /// names, and each local copy is renamed back to its origin before saving.
        /// </summary>
        public override IEnumerable<ExtensionResult> PrepareExtensions(IEnumerable<ExtesionFilter> filters, string sortFilter, string rootDir, bool skipCustomProperties)
        {
            var configurator = new QopsConfigurator(Cmdlet, Logger);
            configurator.AppendLineToGitignore("Extensions/*.local.json");
            using (QrsHelper qrsHelper = new QrsHelper(Logger))
            {
                qrsHelper.Connect(Config, Cmdlet);

                var extensions = qrsHelper.GetExtensionsInfo();
                extensions = extensions.Where(x =>
                       filters.Any(f =>
                           x.Name.IsMatch(f.Name)
                       ));

                var localExtensions = QsFileAdapter.Create(rootDir, Logger, Config.EOL).LoadExtensions(false, Config.GetHost(), true);

                // For a repository name X, a local extension whose Properties.Name is X supplies
                // its LocalProperties.Name. If there is no such extension, or that name is null, X
                // itself is used.
                var names = extensions.Select(x => (localExtensions.FirstOrDefault(f => f.Properties.Name == x.Name) != null) ? localExtensions.FirstOrDefault(f => f.Properties.Name == x.Name).LocalProperties?.Name ?? x.Name : x.Name);

                var resultExtensions = qrsHelper.GetExtensions(sortFilter, skipCustomProperties, names.ToArray());

                // A local copy is saved as the repository extension that it stands for, its files
                // named after it renamed as QOps-RenameExtension renames them.
                foreach (var extension in resultExtensions)
                {
                    var origin = localExtensions.FirstOrDefault(f => f.LocalProperties?.Name == extension.Name)?.Properties.Name;
                    // Extensions with no local copy loop over an empty array, so their references
                    // stay unchanged.
                    foreach (var reference in origin == null ? new Reference[0] : extension.references)
                    {
                        // Example with extension chart-local and origin chart: the path
                        // /extensions/chart-local/chart-local.js gives the file chart-local.js.
                        // That equals the name plus .js, so it becomes /extensions/chart/chart.js.
                        // The path /extensions/chart-local/lib/a.js becomes
                        // /extensions/chart/lib/a.js.
                        var file = reference.externalPath.Substring($"/extensions/{extension.Name}/".Length);
                        reference.externalPath = $"/extensions/{origin}/" + (file == extension.Name + Path.GetExtension(file) ? origin + Path.GetExtension(file) : file);
                    }
                    extension.Name = origin ?? extension.Name;
                }

                return QsFileAdapter.Create(rootDir, Logger, Config.EOL).SaveExtensions(resultExtensions, false, Config.GetHost(), Cmdlet.HookHelper);
            }
        }
        /// <summary>
        /// Publishes work apps named by filters into streams. Filters whose Id matches no app are
        /// dropped and the rest are sorted. A filter with "*" in its Id, Name or Stream is refused.
        /// For each remaining filter, the app is copied or used as is, a missing stream is created,
        /// and the app is either published or, with Force, copied over an app of the same name
        /// already in the stream. An owner other than "*" is then set.
        /// </summary>
        public override IEnumerable<QopsActionResult> PublishDocuments(string[] filters, string sortFilter, bool removeArtefacts = false)
        {
            var appFilters = filters.Select(x => AppFilter.FromString(x));

            using (QrsHelper qrsHelper = new QrsHelper(Logger))
            {
                qrsHelper.Connect(Config, Cmdlet);
                using (ILocation location = ConnectProtected())
                {
                    var appIds = location.GetAppIdentifiers();
                    appFilters = appFilters.Where(x => appIds.Any(f => x.Id.IsMatch(f.AppId)));
                    appFilters = AppFilter.Sort(appFilters, sortFilter, Logger);

                    IAppIdentifier appId = null;
                    var res = new List<QopsActionResult>();
                    foreach (var filter in appFilters)
                    {
                        if (filter.Id == "*" || filter.Name == "*" || filter.Stream == "*")
                        {
                            Logger.LogError($"Please fill empty values in this filter:");
                            Logger.LogError($"Id: {filter.Id}  Name: {filter.Name}  Stream: {filter.Stream}");
                            continue;
                        }

                        QlikSenseBaseOutput qsBase = new QlikSenseBaseOutput
                        {
                            Id = filter.Id,
                            Name = filter.Name
                        };

                        Cmdlet.HookHelper.StartBeforeScriptInLoop(qsBase.GetDictionary());

                        Logger.LogInformation("Getting app info");
                        var workingApp = location.AppWithId(filter.Id);
                        var appInfo = workingApp.GetSenseAppInfo(qrsHelper);

                        // An app that already has a stream is refused unless Force is given.
                        if (!string.IsNullOrEmpty(appInfo.Stream) && !Cmdlet.Force)
                        {
                            Logger.LogError($"App {filter.Name} has already been published in stream:{appInfo.Stream}. Use flag -Force to publish copy of this app.");
                            res.Add(qsBase.GetActionResult("Failed"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(qsBase.GetDictionary(status: "Failed"));
                            continue;
                        }

                        // Even with Force, an app whose current stream and name equal the target
                        // is refused.
                        if (appInfo.Stream == filter.Stream && appInfo.Name == filter.Name)
                        {
                            Logger.LogError($"App {filter.Name} has already been published in stream:{appInfo.Stream}");
                            res.Add(qsBase.GetActionResult("Failed"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(qsBase.GetDictionary(status: "Failed"));
                            continue;
                        }

                        SenseAppInfo replacedApp = null;
                        // The app to replace is one with the filter's name already in the target
                        // stream. Every app is resolved through GetSenseAppInfo to find it.
                        replacedApp = appIds.Where(x => x.AppName == filter.Name).Select(x => x.GetSenseAppInfo(qrsHelper)).Where(x => x.Stream == filter.Stream).FirstOrDefault();

                        // A published source, or a new target without removeArtefacts, is
                        // published as a copy. A published source also turns source removal on
                        // for this filter.
                        bool removeSource = removeArtefacts;
                        if ((replacedApp == null && !removeSource) || appInfo.Published)
                        {
                            // removeSource is local, so this value applies to this filter only.
                            removeSource = appInfo.Published;
                            // Example: an unpublished source, no app of that name in the stream,
                            // and removeArtefacts false lead here, so a copy is published and the
                            // source stays in work. The same case with removeArtefacts true skips
                            // this branch and publishes the source itself.
                            string newAppId = qrsHelper.CopyApp(appInfo.Id, appInfo.Name);
                            appId = location.AppWithId(newAppId);
                        }
                        else
                        {
                            // The work app itself is published or used as the replace source.
                            // ReplaceApp removes it only if removeSource, copied from
                            // removeArtefacts, is true.
                            appId = location.AppWithId(filter.Id);
                        }

                        qsBase.Id = appId.AppId;
                        qsBase.Name = appId.AppName;

                        Logger.LogInformation($"App is opened: {appId.AppName}({appId.AppId})");

                        try
                        {
                            using (IApp app = location.App(appId))
                            {
                                // The stream lookup and creation follow PublishApp: exact name
                                // match, creation through the repository, then a fresh read of the
                                // list.
                                var streams = location.Hub().GetStreamList();
                                var stream = streams.FirstOrDefault(x => x.Name == filter.Stream);

                                if (stream == null)
                                {
                                    Logger.LogInformation($"Cannot publish app '{filter.Name}' to stream '{filter.Stream}': stream not found. Creating stream...");
                                    qrsHelper.CreateStream(filter.Stream);
                                    Logger.LogInformation("Stream creating...");
                                    streams = location.Hub().GetStreamList();
                                    stream = streams.FirstOrDefault(x => x.Name == filter.Stream);

                                    if (stream == null)
                                    {
                                        Logger.LogInformation($"Cannot publish app '{filter.Name}' to stream '{filter.Stream}': Cannot create stream. Please, check if you have rights to create streams.");
                                        res.Add(qsBase.GetActionResult("Failed"));
                                        Cmdlet.HookHelper.StartAfterScriptInLoop(qsBase.GetDictionary(status: "Failed"));
                                        // continue leaves the using block, which disposes the app
                                        // before the next filter.
                                        continue;
                                    }
                                    else
                                    {
                                        Logger.LogInformation("Stream created...");
                                    }
                                }

                                if (replacedApp != null && Cmdlet.Force)
                                {
                                    Logger.LogInformation($"Replacing app {replacedApp.Id}");
                                    // The content moves into the existing stream app, whose id and
                                    // name become the reported result. removeSource decides
                                    // whether the source app is removed.
                                    qrsHelper.ReplaceApp(appId.AppId, replacedApp.Id, removeSource);
                                    qsBase.Id = replacedApp.Id;
                                    qsBase.Name = replacedApp.Name;
                                    res.Add(qsBase.GetActionResult("Done"));
                                    Cmdlet.HookHelper.StartAfterScriptInLoop(qsBase.GetDictionary(status: "Done"));
                                }
                                else if (replacedApp != null && !Cmdlet.Force)
                                {
                                    Logger.LogError($"App with name {replacedApp.Name} already exists. Use flag -Force to replace existing app in stream. Add -RemoveArtefacts flag to delete source app.");
                                    res.Add(qsBase.GetActionResult("Failed"));
                                    Cmdlet.HookHelper.StartAfterScriptInLoop(qsBase.GetDictionary(status: "Failed"));
                                }
                                else
                                {
                                    Logger.LogInformation($"Publishing into {stream.Id}...");
                                    var name = filter.Name;
                                    app.Publish(stream.Id, name);
                                    qsBase.Name = filter.Name;

                                    res.Add(qsBase.GetActionResult("Done"));
                                    Cmdlet.HookHelper.StartAfterScriptInLoop(qsBase.GetDictionary(status: "Done"));
                                }

                                if (filter.Owner != "*")
                                {
                                    // The owner change targets qsBase.Id: the replaced app after a
                                    // replace, and the opened app in the other two branches.
                                    qrsHelper.ChangeAppOwner(qsBase.Id, filter.Owner);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The exception is only logged: no result or after-hook is recorded
                            // for this filter, and the loop continues.
                            Logger.LogError(ex);
                        }
                    }
                    return res;
                }
            }
        }

        // Prepare, build and publish app
        public override IEnumerable<QopsActionResult> Release(string rootDir, string target, string[] reduceList, string[] filter, bool skipCustomProperties, Dictionary<string, string> placeholders, bool inplace, bool removeArtefacts = false, string sortFilter = null)
        {
            // Builds and publishes in one pass. Bookmarks and all bookmarks are included, local
            // extensions are off, there is no reload, and diffs are off so every file is read.
            // inplace, removeArtefacts and sortFilter are passed through.
            return BuildDocuments(true, true, rootDir, false, reduceList, false, false, filter, skipCustomProperties, placeholders, inplace, true, removeArtefacts, sortFilter);
        }

        /// <summary>
        /// Starts a reload for each app through the repository, then asks for the status of the
        /// matching manual tasks. The wait flag goes to the status call. With wait and showLogs,
        /// the logs of tasks ending in Error or FinishedFail are printed, with tail passed on. No
        /// hooks are called in this path.
        /// </summary>
        private IEnumerable<QopsActionResult> ReloadDetached(IEnumerable<SenseAppInfo> apps, QrsHelper qrsHelper, bool wait, bool showLogs, int tail)
        {
            foreach (var app in apps)
            {
                qrsHelper.ReloadApp(app.Id);
            }

            // Name and Stream are "*", so each task filter selects by app id alone.
            var ids = apps.Select(x => new QlikSenseTaskAppFilter
            {
                Id = x.Id,
                Name = "*",
                Stream = "*"
            });

            var result = qrsHelper.GetTasksWithStatus(ids, wait, isManual: true);

            if (wait & showLogs)
            {
                var errorIds = result.Where(x => x.Status == "Error" || x.Status == "FinishedFail").Select(x => x.Id);
                qrsHelper.PrintTaskLog(errorIds, tail);
            }

            return result;
        }

        /// <summary>
        /// Reloads each app in this engine session and saves it after a successful reload. When not
        /// Verbose, it prints a status line per app while running and a table of all results at the
        /// end. A reload that returns false or throws marks that app Failed, and the loop goes on.
        /// </summary>
        private IEnumerable<QopsActionResult> ReloadAtached(IEnumerable<SenseAppInfo> apps, QrsHelper qrsHelper, bool wait, bool showLogs, int tail, ILocation location)
        {
            var results = new List<QopsActionResult>();

            if (!apps.Any())
                return results;

            try
            {
                // A console narrower than 130 columns is widened. Setting the width can throw, for
                // example when output is redirected, and that is ignored.
                if (System.Console.WindowWidth < 130)
                {
                    System.Console.WindowWidth = 130;
                }

            }
            catch
            { }

            var print = new System.Text.StringBuilder();
            print.Append("\r\n");
            print.Append(new string('-', 130)).Append("\r\n");
            // The header labels are padded to fixed widths: Id plus 34 spaces is 36 characters,
            // then Name 30, Owner 24, Stream 24 and Status 22.
            print.Append("Id").Append(new string(' ', 34)).Append("| ")
                .Append("Name").Append(new string(' ', 26)).Append("| ")
                .Append("Owner").Append(new string(' ', 19)).Append("| ")
                .Append("Stream").Append(new string(' ', 18)).Append("| ")
                .Append("Status").Append(new string(' ', 16)).Append("\r\n");

            print.Append(new string('-', 130)).Append("\r\n");

            foreach (var app in apps)
            {
                var qsBase = new QlikSenseBaseOutput
                {
                    Name = app.Name,
                    Id = app.Id
                };
                Cmdlet.HookHelper.StartBeforeScriptInLoop(qsBase.GetDictionary());

                var middle = CreateTableLine(app.Id, app.Name, app.Owner.name, app.Stream);
                var start = CreateReloadLine(app.Id, app.Name, app.Owner.name, app.Stream);

                try
                {
                    if (!Cmdlet.Verbose)
                    {
                        // This line ends in "Reloading" with no newline. The later writes start
                        // with "\r" to return to the line start and pad the status to 9 characters
                        // ("Failed   " and "Done     "), which covers the 9 letters of Reloading.
                        System.Console.Write(start + "Reloading");
                    }

                    using (var appObj = location.App(app.Id))
                    {
                        Logger.LogDebug($"Reloading {app.Name}({app.Id})");
                        var reloadResult = appObj.DoReload();
                        if (!reloadResult)
                        {
                            print.Append(middle + "Failed   \n");

                            if (!Cmdlet.Verbose)
                            {
                                System.Console.Write("\r" + start + "Failed   \n");
                            }

                            results.Add(qsBase.GetActionResult("Failed"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(qsBase.GetDictionary(status: "Failed"));
                            continue;
                        }
                        // DoSave runs only after a successful reload, so a failed reload leaves
                        // the app unsaved.
                        appObj.DoSave();

                        print.Append(middle + "Done\n");

                        if (!Cmdlet.Verbose)
                        {
                            System.Console.Write("\r" + start + "Done     \n");
                        }

                        results.Add(qsBase.GetActionResult("Done"));
                        Cmdlet.HookHelper.StartAfterScriptInLoop(qsBase.GetDictionary(status: "Done"));
                    }
                }
                catch
                {
                    print.Append(middle + "Failed   \n");

                    if (!Cmdlet.Verbose)
                    {
                        System.Console.Write("\r" + start + "Failed   \n");
                    }

                    results.Add(qsBase.GetActionResult("Failed"));
                    Cmdlet.HookHelper.StartAfterScriptInLoop(qsBase.GetDictionary(status: "Failed"));
                }
            }

            if (!Cmdlet.Verbose)
            {
                System.Console.Write(print.ToString());
            }

            print.Clear();
            return results;
        }

        /// <summary>
        /// Reloads and saves the open app, returning false when the reload reports failure or any
        /// step throws. Unlike ReloadAtached, the save runs even after a failed reload.
        /// </summary>
        private bool ReloadAfterBuild(IApp app)
        {
            try
            {
                Logger.LogInformation("Reloading " + app.GetAppIdentifier().AppId);
                var reloadResult = app.DoReload();
                app.DoSave();
                if (!reloadResult)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogDebug(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reloads the apps chosen by Name, a semicolon-separated list of filters each parsed by
        /// AppFilter.FromString; for example, "A;B" gives two filters, and an app matching either
        /// one is reloaded. With detached set, the reloads run as repository tasks; otherwise they
        /// run one by one in this session.
        /// </summary>
        public override IEnumerable<QopsActionResult> Reload(string rootDir, string Name, string ServiceUrl, bool detached, Dictionary<string, string> placeholders, bool wait, bool showLogs, int tail, string sortFilters = null)
        {
            using (ILocation location = ConnectProtected())
            {
                using (QrsHelper qrsHelper = new QrsHelper(Logger))
                {
                    try
                    {
                        qrsHelper.Connect(Config, Cmdlet);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError("Cant connect to QRSApi");
                        Logger.LogException(ex);
                        // Returns null rather than an empty list when the repository connection
                        // fails.
                        return null;
                    }

                    var appIds = location.GetAppIdentifiers();

                    var filters = QopsCmdlet.SplitBySemicolon(Name).Select(x => AppFilter.FromString(x));
                    var apps = appIds.Select(x => x.GetSenseAppInfo(qrsHelper));

                    var filteredApps = apps.Where(x =>
                        filters.Any(f =>
                        x.Id.IsMatch(f.Id) &&
                        x.Name.IsMatch(f.Name) &&
                        x.Owner.name.IsMatch(f.Owner) &&
                        x.Stream.IsMatch(f.Stream)));

                    filteredApps = SenseAppInfo.Sort(filteredApps, sortFilters);

                    if (detached)
                    {
                        return ReloadDetached(filteredApps, qrsHelper, wait, showLogs, tail);
                    }
                    else
                    {
                        return ReloadAtached(filteredApps, qrsHelper, wait, showLogs, tail, location);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes apps by id through the repository, but only with Force. Without Force, the names
        /// of the apps found are listed in one message instead. Filters whose Id matches none of
        /// the server apps are dropped before the loop.
        /// </summary>
        public override IEnumerable<QopsActionResult> RemoveApps(string[] filters, string sortValue)
        {
            var appFilters = filters.Select(x => QlikSenseRemoveAppFilter.FromString(x));

            using (ILocation location = ConnectProtected())
            {
                using (QrsHelper qrsHelper = new QrsHelper(Logger))
                {
                    qrsHelper.Connect(Config, Cmdlet);

                    string founded = "";
                    var appIds = location.GetAppIdentifiers();
                    appFilters = appFilters.Where(x => appIds.Any(f => x.Id.IsMatch(f.AppId)));
                    appFilters = QlikSenseRemoveAppFilter.Sort(appFilters, sortValue, Logger);

                    var results = new List<QopsActionResult>();

                    foreach (var filter in appFilters)
                    {
                        // This is an exact id lookup; a null result means no app has this id.
                        IAppIdentifier appIdentifier = appIds.Where(x => x.AppId == filter.Id).FirstOrDefault();
                        var qsBase = new QlikSenseBaseOutput
                        {
                            Id = appIdentifier?.AppId ?? filter.Id,
                            Name = appIdentifier?.AppName
                        };

                        Cmdlet.HookHelper.StartBeforeScriptInLoop(qsBase.GetDictionary());

                        if (appIdentifier != null && Cmdlet.Force)
                        {
                            Logger.LogInformation("Removing " + appIdentifier.AppName);
                            qrsHelper.RemoveApp(filter.Id);
                            results.Add(qsBase.GetActionResult("Done"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(qsBase.GetDictionary(status: "Done"));
                        }
                        else if (appIdentifier != null & !Cmdlet.Force)
                        {
                            // Without Force, each found name is appended with ", ", for example
                            // "Sales, Budget, ". These apps get no result entry and no after-hook.
                            founded += appIdentifier.AppName + ", ";
                        }
                        else
                        {
                            Logger.LogInformation("Can`t find app with id " + filter.Id);
                            results.Add(qsBase.GetActionResult("Failed"));
                            Cmdlet.HookHelper.StartAfterScriptInLoop(qsBase.GetDictionary(status: "Failed"));
                        }
                    }

                    // A length above 2 means at least one name was collected; the message trims
                    // the final ", ".
                    if (!Cmdlet.Force & founded.Length > 2)
                    {
                        Logger.LogInformation("Founded applications by mention ids: " + founded.Substring(0, founded.Length - 2) + ".To remove application use force key");
                    }

                    return results;
                }
            }
        }

        /// <summary>
        /// Lists the apps matching the filters and logs them as a table. It saves the filter text
        /// into the configuration and into the static SavedApps and SavedAppsCount of QopsGetApps.
        /// Connection failures return an empty list, not null.
        /// </summary>
        public override List<IAppInfo> ShowApps(string RootDir, string[] filters)
        {
            ILocation location;

            try
            {
                location = ConnectProtected();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return new List<IAppInfo>();
            }

            using (location)
            {
                using (QrsHelper qrsHelper = new QrsHelper(Logger))
                {
                    try
                    {
                        qrsHelper.Connect(Config, Cmdlet);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                        return new List<IAppInfo>();
                    }

                    Logger.LogInformation("Searching for apps: ");

                    var appIdentifiers = location.GetAppIdentifiers();
                    Logger.LogDebug("AppIds count: " + appIdentifiers.Count().ToString());
                    // ToArray fixes the app infos once, so the filtering below works on this
                    // snapshot.
                    var sApps = appIdentifiers.Select(x => x.GetSenseAppInfo(qrsHelper)).ToArray();

                    Logger.LogDebug("Getting filters");
                    var senseFilters = filters.Select(x => AppFilter.FromString(x));

                    Logger.LogInformation("Applied filters: ");

                    foreach (var f in senseFilters)
                    {
                        Logger.LogInformation(f);
                    }
                    Logger.LogInformation();

                    var filteredApps = sApps.Where(x =>
                        senseFilters.Any(f =>
                        x.Id.IsMatch(f.Id) &&
                        x.Name.IsMatch(f.Name) &&
                        x.Owner.name.IsMatch(f.Owner) &&
                        x.Stream.IsMatch(f.Stream)));

                    // Owners are fetched again with GetAppOwner for each matched app and written
                    // into the app info. The owner filter is then reapplied as a case-insensitive
                    // WildcardPattern, so an owner filter of adm* matches Admin.
                    filteredApps = filteredApps.Select(x =>
                    {
                        x.Owner = qrsHelper.GetAppOwner(x.Id);
                        return x;
                    }).Where(x =>
                    senseFilters.Any(f =>
                    new WildcardPattern(f.Owner, WildcardOptions.IgnoreCase)
                        .IsMatch(x.Owner.name)));

                    if (!filteredApps.Any())
                    {
                        Logger.LogInformation("Nothing found.");
                        // No match clears both the saved app filter and Config.Filter to an empty
                        // string.
                        QopsModuleCommands.QopsGetApps.SavedApps = Config.Filter = "";
                        return new List<IAppInfo>();
                    }

                    // build table
                    int firstSpace = 36;
                    // Column padding follows the longest name and owner. For example, a longest
                    // name of 12 and the name Sales (5) give 12 - 5 + 7 = 14 spaces after it.
                    int maxAppNameLength = filteredApps.Max(x => x.Name.Length);
                    int maxOwnerLength = filteredApps.Max(x => x.Owner.name.Length);

                    Logger.LogInformation($"Available applications: {filteredApps.Count()}");
                    Logger.LogDebug("AppId" + Spaces(firstSpace - 2) + "| AppName" + Spaces(maxAppNameLength) + "| Owner" + Spaces(maxOwnerLength) + "| Published |Stream ");
                    foreach (var app in filteredApps)
                    {
                        Logger.LogDebug($"{app.Id}   | {app.Name}{Spaces(maxAppNameLength - app.Name.Length + 7)}| {app.Owner}{Spaces(maxOwnerLength - app.Owner.name.Length + 4)} | {app.Published}{Spaces(9 - app.Published.ToString().Length)} | {app.Stream}");
                    }
                    var configurator = new QopsConfigurator(Cmdlet, Logger);
                    var conf = configurator.GetConfigOrConfigure(true, false);
                    // When every filter is empty, the stored filter becomes "*". Otherwise the
                    // filters are joined with ";", the separator Reload splits on.
                    if (senseFilters.All(x => x.IsEmpty))
                    {
                        conf.Filter = "*";
                    }
                    else
                    {
                        conf.Filter = string.Join(";", senseFilters);
                    }

                    QopsModuleCommands.QopsGetApps.SavedApps = conf.Filter;
                    QopsModuleCommands.QopsGetApps.SavedAppsCount = filteredApps.Count();
                    return filteredApps.Select(x => x as IAppInfo).ToList();
                }
            }
        }

        static string Spaces(int count) => new string(' ', count);

        /// <summary>
        /// Builds the in-progress line for ReloadAtached and leaves out the Stream part when it is
        /// empty. For example, Sales, id abc, owner user1 and no stream give "Name: Sales, Id: abc,
        /// Owner:user1, Status: ", and stream Prod inserts " Stream: Prod," before " Status: ".
        /// </summary>
        private static string CreateReloadLine(string id, string name, string owner, string stream)
        {
            stream = string.IsNullOrEmpty(stream) ? "" : " Stream: " + stream + ",";
            return "Name: " + name + ", Id: " + id + ", Owner:" + owner + "," + stream + " Status: ";
        }

        /// <summary>
        /// Extracts set of sheets and widgets on this sheets
        /// </summary>
        private List<QSSheetAndWidgets> ExtractSheetsAndWidgets(IApp app, bool allSheets)
        {
            var sheetAndWidgetsList = new List<QSSheetAndWidgets>();

            // Collecting sheets
            var sheetAndObjsCollection = new Dictionary<ISheet, List<GenericObject>>();
            // Sheets are collected with their child objects first, and the second loop turns each
            // pair into a QSSheetAndWidgets entry.
            foreach (var sheet in app.GetSheets())
            {
                // Get passes true as the fallback, so a sheet whose meta lacks "approved" is
                // included. allSheets includes every sheet.
                if (sheet.Layout.Meta.Get<bool>("approved", true) || allSheets)
                {
                    // Each sheet's children are fetched in parallel and stored with ToList while
                    // collecting, so the second loop works only on the stored objects.
                    sheetAndObjsCollection.Add(sheet, sheet.GetChildInfos().AsParallel().Select(x => sheet.GetChild(x.Id)).ToList());
                }
            }

            foreach (var pair in sheetAndObjsCollection)
            {
                Logger.LogInformation($"Checking sheet '{pair.Key.Properties.MetaDef.Title}'");
                var sheet = new QSSheet(pair.Key.Id)
                {
                    Title = pair.Key.Properties.MetaDef.Title,
                    Description = pair.Key.Properties.MetaDef.Description,
                    Published = pair.Key.Layout.Meta.Get<bool>("published", true)
                };

                // Widgets are built in parallel, and null results from QSWidget.Create are
                // dropped, so the logged count covers only the kept widgets. Without AsOrdered,
                // PLINQ does not keep the child order.
                var widgets = pair.Value.AsParallel()
                    .Select(x => QSWidget.Create(x, pair.Key, app))
                    .Where(x => x != null)
                    .ToList();

                var prop = QsSheetProperties.Create(pair.Key, app);

                sheetAndWidgetsList.Add(new QSSheetAndWidgets
                {
                    Sheet = sheet,
                    SheetProperties = prop,
                    Widgets = widgets
                });

                Logger.LogInformation($"Widgets on sheet '{pair.Key.Properties.MetaDef.Title}' - {widgets.Count}");
            }

            return sheetAndWidgetsList;
        }
        /// <summary>
        /// Returns OAuth url for proxy
        /// </summary>
        private Uri GetProxyOauthUrl()
        {
            // A url already stored in Config is returned as is. RefreshTokens writes each result
            // into Config.QopsProxyOauthUrl, so later calls take this branch.
            if (Config.QopsProxyOauthUrl != null && !string.IsNullOrEmpty(Config.QopsProxyOauthUrl.ToString()))
            {
                return Config.QopsProxyOauthUrl;
            }

            Logger.LogInformation("Getting oauth url from proxy...");
            var path = Path.Combine(Config.SenseUrl, "api/proxy-administration/login-link");
            var request = (HttpWebRequest)WebRequest.Create(path);
            request.Method = "GET";
            try
            {
                var response = (HttpWebResponse)request.GetResponse();

                var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                var jS = JToken.Parse(responseString);
                // The login-link reply carries the url in "message" when "success" is true, and
                // the error text in the same field when it is false.
                if (!(bool)jS["success"])
                {
                    throw new Exception(jS["message"].ToString());
                }
                return new Uri((string)jS["message"]);
            }
            catch (WebException ex)
            {
                // An HTTP error is rethrown with its status and the body read from the error
                // response.
                throw new Exception($"Status: {ex.Status}. Response: {new StreamReader(ex.Response.GetResponseStream()).ReadToEnd()}");
            }
        }

        /// <summary>
        /// Returns Sense userId
        /// </summary>
        /// <returns>userId, userDirectory</returns>
        private (string, string) GetProxyUser(string token)
        {
            // Asks the proxy which Sense user the token belongs to, and returns the userId and
            // userDirectory from the reply. A reply with success set to false throws a plain
            // Exception, which the WebException handler does not catch.
            Logger.LogInformation("Getting qlik user url from proxy...");
            var path = Path.Combine(Config.SenseUrl, "api/proxy-administration/username");
            var request = (HttpWebRequest)WebRequest.Create(path);
            request.Method = "GET";
            request.Headers.Add("X-Qops-Authorization", token);
            try
            {
                var response = (HttpWebResponse)request.GetResponse();

                var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                var jS = JToken.Parse(responseString);
                if (!(bool)jS["success"])
                {
                    throw new Exception(jS["message"].ToString());
                }
                return ((string)jS["userId"], (string)jS["userDirectory"]);
            }
            catch (WebException ex)
            {
                Logger.LogError(ex);
                // On an HTTP error, the result falls back to Config.SenseUser split at the
                // backslash, with the part before it returned first and the part after it second.
                var p = Config.SenseUser.Split('\\');
                return (p[0], p[1]);
            }
        }

        /// <summary>
        /// Authentication via certificate
        /// </summary>
        private ILocation GetSenseClientByCertificate()
        {
            // Builds a direct engine connection authenticated by a client certificate. The file
            // named by Config.SenseCertificate must exist and is opened with Config.SensePassword
            // into the user key store. Config.SenseUser must contain a backslash, and its first
            // two parts become the user directory and user id passed to AsDirectConnection.
            var location = Location.FromUri(Config.SenseUrl);
            Logger.LogInformation("Connection via certificate");
            if (!File.Exists(Config.SenseCertificate))
            {
                throw new ArgumentException("Certificate file doesnt exist");
            }
            var cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(Config.SenseCertificate, Config.SensePassword, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.UserKeySet);
            var p = Config.SenseUser.Split('\\');
            if (p.Length == 1)
            {
                throw new ArgumentException("Invalid username format. Username must be formated Domain\\User");
            }

            ((Qlik.Sense.JsonRpc.ILocation)location).AsDirectConnection(p[0], p[1], new System.Security.Cryptography.X509Certificates.X509Certificate2Collection(cert));
            return location;
        }

        /// <summary>
        /// Connects through the virtual proxy named by Config.Prefix by reusing a session cookie
        /// obtained through the repository helper. That helper's connection is closed again as soon
        /// as the cookie is read.
        /// </summary>
        private ILocation GetSenseClientWithJWT()
        {
            string sessionCookie;
            using (QrsHelper qrsHelper = new QrsHelper(Logger))
            {
                qrsHelper.Connect(Config, Cmdlet);
                sessionCookie = qrsHelper.GetSessionCookie();
            }

            var ub = new UriBuilder(Config.SenseUrl);
            // Port -1 makes UriBuilder drop the port from SenseUrl, so the scheme's default port
            // is used.
            ub.Port = -1;
            var uri = ub.Uri.ToString();
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            stopwatch.Start();

            var location = Location.FromUri(uri);
            stopwatch.Stop();
            Logger.LogDebug("Time: " + stopwatch.ElapsedMilliseconds);
            // Start after Stop resumes the same stopwatch, so the "Time1" figure includes the time
            // already logged as "Time".
            stopwatch.Start();
            ((Qlik.Sense.JsonRpc.ILocation)location).VirtualProxyPath = Config.Prefix;
            // The cookie text is split at "=". The part before is the cookie name and the part
            // after is the value, and AsExistingSessionViaProxy receives the value first and the
            // name second.
            var p = sessionCookie.Split('=');
            ((Qlik.Sense.JsonRpc.ILocation)location).AsExistingSessionViaProxy(p[1], p[0]);
            stopwatch.Stop();
            Logger.LogDebug("Time1: " + stopwatch.ElapsedMilliseconds);
            return location;
        }

        /// <summary>
        /// Refreshes the stored token pair
        /// </summary>
        /// <param name="saveConfig">Save the configuration after refreshing</param>
        internal void RefreshTokens(bool saveConfig)
        {
            // Gets a new access and refresh token pair from the OAuth url. A stored refresh token
            // is tried first, and its failure is only logged. If no token comes back from that
            // step, a full token request follows, and its failure propagates. The tokens and the
            // url are written into Config and saved through QopsConfigurator only when saveConfig
            // is true.
            var url = GetProxyOauthUrl();
            Logger.LogDebug(url);
            var helper = new AzureOauthHelper(url, Logger);

            TokenPair newToken = null;
            if (!string.IsNullOrEmpty(Config.QlikSenseOAuthRefreshToken))
            {
                try
                {
                    // GetAwaiter().GetResult() blocks on the async call and rethrows its exception
                    // directly rather than wrapped in an AggregateException.
                    newToken = helper.RefreshToken(Config.QlikSenseOAuthRefreshToken).GetAwaiter().GetResult();
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            }

            if (newToken == null)
            {
                Logger.LogInformation("Getting new tokens...");
                newToken = helper.GetTokenPairAsync().GetAwaiter().GetResult();
            }

            Config.QlikSenseOAuthAccessToken = newToken.AccessToken;
            Config.QlikSenseOAuthRefreshToken = newToken.RefreshToken;
            Config.QopsProxyOauthUrl = url;
            if (saveConfig)
            {
                var configurator = new QopsConfigurator(Cmdlet, Logger);
                configurator.SaveConfig(Config, false, false);
            }
        }

        /// <summary>
        /// Connects to the engine endpoint under SenseUrl, sending the OAuth access token in the
        /// X-Qops-Authorization header of every request. Tokens are refreshed first without saving,
        /// and ConnectProtected saves the configuration once the connection is up, which also
        /// stores the new tokens.
        /// </summary>
        private ILocation GetSenseClientWithProxyViaAzure()
        {
            var location = Location.FromUri(Path.Combine(Config.SenseUrl, "engine"));

            Logger.LogInformation("Connecting as Azure user via Qops proxy");

            Logger.LogInformation("Refreshing tokens...");
            RefreshTokens(false);

            ((Qlik.Sense.JsonRpc.ILocation)location).AsStaticHeaderUserViaProxy(Config.QlikSenseOAuthAccessToken, "X-Qops-Authorization");
            return location;
        }
    }
}
