/*
 * Shared operations for the module's cmdlets: finding app project folders on disk, matching them
 * to filters and to apps on the server, rebuilding an app's script, variables, dimensions,
 * measures, bookmarks, snapshots, stories, master objects and sheets through the Qlik engine API,
 * and running git through child PowerShell processes. Commit, Pull, Push and Release check their
 * arguments and resolve the origin URL. They then call CloneBranch, CommitFolder or PushFolder,
 * which build one PowerShell command line with QuoteForShell and run it through StartShell or
 * StartShellInWindows. Commit and Push run PrepareDocuments first and stop on any result whose
 * status is failed. Each Set* method deletes engine objects missing from the QSApp model, then
 * deletes and recreates every model entry marked ShouldProcess. Logger, Cmdlet and Config must be
 * assigned before the instance methods run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Text;
using System.Text.RegularExpressions;
using Qlik.Sense.Client;
using Qlik.Engine;
using QopsModule.Dtos;
using QopsModule.Helpers;
using Qlik.Sense.Client.Visualizations;

namespace QopsModule
{
    /// <summary>
    /// Implements IQopsActions; the shared logic lives here, and the one abstract member is the
    /// Release that performs the release itself.
    /// </summary>
    public abstract class QopsActions : IQopsActions
    {
        /// <summary>
        /// Reached from the public Release overload after its optional git pull, with the target,
        /// reduce list, filters and flags passed through unchanged.
        /// </summary>
        public abstract IEnumerable<QopsActionResult> Release(string rootDir, string target, string[] reduceList,
            string[] filter, bool skipCustomProperties, Dictionary<string, string> placeholders, bool inplace,
            bool removeArtefacts = false, string sortFilter = null);

        /// <summary>
        /// Receives the progress, debug and error messages written by the instance methods below.
        /// </summary>
        protected Logger Logger { get; set; }

        /// <summary>
        /// Supplies the Force flag that skips prompts and allows expression bookmarks, the host UI
        /// used for prompts, and the Configurator whose RepositoryPath anchors app subfolders.
        /// </summary>
        public QopsCmdlet Cmdlet { get; set; }

        /// <summary>
        /// Supplies the mode (QlikSense or other), the end-of-line style, the host and the
        /// semicolon-separated app subfolders.
        /// </summary>
        public QopsConfig Config { get; set; }

        /// <summary>
        /// Walks the tree under path depth-first and collects every directory whose full path ends
        /// with searchPattern, read as a regular expression. The same list is passed down the
        /// recursion and returned, so callers may seed it.
        /// </summary>
        public static List<string> GetAllAccessibleDirectories(string path, string searchPattern, List<string> alreadyFound = null)
        {
            searchPattern = searchPattern + "$";
            if (alreadyFound==null)
            {
                alreadyFound = new List<string>();
            }
            try
            {
                // Only the direct children are listed here; the recursive call below gives the
                // full-depth walk.
                var foundDirs = Directory.GetDirectories(path, "*", SearchOption.TopDirectoryOnly);
                foreach (var curDir in foundDirs)
                {
                    // The \w* prefix may match nothing, so the test is whether the path ends with
                    // the pattern, ignoring case. With "-prj", "C:\repo\Sales-prj" matches but
                    // "C:\repo\Sales-prj\data" does not.
                    if (Regex.IsMatch(curDir, @"\w*" + searchPattern, RegexOptions.IgnoreCase))
                    {
                        alreadyFound.Add(curDir);
                    }
                    // Descends into every child, matched or not, so a match nested under a
                    // non-matching folder is still found.
                    GetAllAccessibleDirectories(curDir, searchPattern, alreadyFound);
                }
            }
            catch (UnauthorizedAccessException)
            {
                // When a folder cannot be listed, it is taken back out of the list in case its
                // parent's call had just added it, so unreadable folders are never returned.
                // Errors in deeper calls are caught there and do not stop the walk of siblings.
                alreadyFound.Remove(path);
            }
            return alreadyFound;
        }

        /// <summary>
        /// Returns the full paths of the direct subfolders of each given root that contain an
        /// App.json file; nested folders are not searched.
        /// </summary>
        public static List<string> GetAllProjectDirs(IEnumerable<string> pathes)
        {
            // Null, empty and missing roots are dropped, so Directory.GetDirectories below only
            // sees existing folders.
            pathes = pathes.Where(x => !string.IsNullOrEmpty(x) && Directory.Exists(x));
            var result = new List<string>();

            foreach (string path in pathes)
            {
                var curResult = Directory.GetDirectories(path, "*", SearchOption.TopDirectoryOnly);
                foreach (var curPath in curResult)
                {

                    if (File.Exists(Path.Combine(curPath, "App.json")))
                    {
                        result.Add(curPath);
                    }
                }
            }
            // Paths are normalised to absolute form. A root listed twice yields its projects
            // twice, because no de-duplication is done.
            return result.Select(x => new DirectoryInfo(x).FullName).ToList();
        }

        public virtual IEnumerable<ExtensionResult> BuildDataConnections(IEnumerable<ExtesionFilter> filters, string sortFilter, string rootDir)
        {
            throw new NotImplementedException();
        }

        public virtual IEnumerable<QopsActionResult> BuildDocuments(bool includeBookmarks, bool allBookmarks, string rootDir, bool useLocalExtensions,
            string[] reduce, bool reload, bool useBuildDiffs, string[] filter, bool skipCustomProperties,
            Dictionary<string, string> placeholders, bool inplace, bool publish = false, bool removeArtefacts = false, string sortFilters = null, string ownerToSet = null)
        {
            throw new NotImplementedException();
        }

        public virtual IEnumerable<ExtensionResult> BuildExtensions(IEnumerable<ExtesionFilter> filters,
            string sortFilter, string rootDir, bool skipCustomProperties, bool publish)
        {
            throw new NotImplementedException();
        }
                
        /// <summary>
        /// Returns -1 when Folder does not exist; otherwise it returns the exit code of a visible
        /// PowerShell process that checks out localBranch and pulls remoteBranch from origin. The
        /// GitUrl argument is not used in the command; origin must already be set up.
        /// </summary>
        public int CloneBranch(string Folder, string GitUrl, string localBranch, string remoteBranch)
        {
            if (!Directory.Exists(Folder))
            {
                Logger.LogInformation("Invalid path: " + Folder);
                return -1;
            }
            // Paths given through the PowerShell FileSystem provider carry this prefix, which
            // neither Directory nor git understands, so it is removed first.
            if (Folder.StartsWith("Microsoft.PowerShell.Core\\FileSystem::"))
            {
                Folder = Folder.Replace("Microsoft.PowerShell.Core\\FileSystem::", "");
            }
            // Every user value goes through QuoteForShell so that spaces or quotes in names reach
            // git as one argument.
            string CloneArgs = "(cd " + QuoteForShell(Folder) + ");";
            // Pairs a forced create-and-checkout with a forced plain checkout of the same branch,
            // joined with -or, so one command line covers both a new and an existing local branch.
            CloneArgs += "(git checkout -f -b " + QuoteForShell(localBranch) + ") -or (git checkout -f " + QuoteForShell(localBranch) + ");";
            CloneArgs += "git pull origin " + QuoteForShell(remoteBranch) + ";";
            Logger.LogInformation(CloneArgs);      
            // Pull and Release treat only a zero result as success and stop otherwise.
            return StartShellInWindows(CloneArgs, Folder);
        }

        /// <summary>
        /// Returns null when the branch or message is missing, the prepare results when it
        /// prepares, and null when noprepare is set. The commit happens only when preparation
        /// succeeds or is skipped.
        /// </summary>
        public IEnumerable<QopsActionResult> Commit(string rootDir, string branch, string message, string[] filter,
            string[] reduce, string[] ignore, string sortFilter, bool noprepare = false)
        {

            IEnumerable<QopsActionResult> result = null;
            if (branch == null || branch.Length == 0)
            {
                Logger.LogInformation("Branch param is missing");
                return null;
            }

            if (message == null || message.Length == 0)
            {
                Logger.LogInformation("Commit message is missing");
                return null;
            }
            var ok = false;
            if (!noprepare)
            {
                // Prepares with bookmarks, extensions, all bookmarks, sheets and variables
                // included, data kept and custom properties not skipped; only filter, reduce and
                // sort order come from the caller.
                result = PrepareDocuments(true, rootDir, true, reduce, true, filter, true, true, false, false, sortFilter);

                // A null result counts as failure, and so does any result whose status is "failed"
                // in any letter case.
                ok = result != null ? !result.Any(x => x.Status.ToLower() == "failed") : false;
            }

            if (noprepare || ok)
            {
                CommitFolder(rootDir, branch, message, ignore);
            }
            else
            {
                Logger.LogError("Error while processing qvw`s");
            }
            return result;
        }

        /// <summary>
        /// Asks for confirmation before a bulk run. It returns true without asking when Force is
        /// set or count is 10 or less, so 10 apps pass silently and 11 prompt.
        /// </summary>
        protected bool IsMoreTen(int count)
        {
            var response = "";
            if (!Cmdlet.Force && count > 10)
            {
                Logger.LogInformation($"Are you sure to process {count} of applications");

                // Only the exact lowercase answers end the loop; "Yes" or "y" prompt again. Only
                // "no" makes the method return false.
                while (response != "yes" && response != "no")
                {
                    Logger.LogInformation("Write yes or no");
                    response = Cmdlet.Host.UI.ReadLine();
                }

                if (response.ToLower() == "no")
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds one row of a pipe-separated table. The id is written as is, and name, owner and
        /// stream are each padded with spaces to 27 characters. A null name, owner or stream throws
        /// when its Length is read.
        /// </summary>
        internal static string CreateTableLine(string id, string name, string owner, string stream)
        {
            var builder = new StringBuilder();
            // For example, "Sales" (5 characters) gets 22 spaces. A value longer than 27 gets none
            // and is not cut, so that row's columns shift right.
            var nameSpacesCount = 27 - name.Length;
            nameSpacesCount = nameSpacesCount < 0 ? 0 : nameSpacesCount;

            var ownerSpacesCount = 27 - owner.Length;
            ownerSpacesCount = ownerSpacesCount < 0 ? 0 : ownerSpacesCount;

            var streamSpacesCount = 27 - stream.Length;
            streamSpacesCount = streamSpacesCount < 0 ? 0 : streamSpacesCount;

            var line = builder.Append(id)
                .Append("|")
                .Append(name)
                .Append(new string(' ', nameSpacesCount))
                .Append("|")
                .Append(owner)
                .Append(new string(' ', ownerSpacesCount))
                .Append("|")
                .Append(stream)
                .Append(new string(' ', streamSpacesCount))
                .Append("|").ToString();
            builder.Clear();
            return line;
        }

        public virtual IEnumerable<IQlikSenseBaseOutput> GetDataconnections(IEnumerable<QlikSensePrepareExtensionFilter> filters)
        {
            throw new NotImplementedException();
        }

        public virtual IEnumerable<IQlikSenseBaseOutput> GetExtensions(IEnumerable<ExtesionFilter> filters)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Pairs each server app selected by the filters with the project folder that should hold
        /// it. Folders come from rootDir and its semicolon-separated subfolders; apps with no
        /// project get a new "-prj" path under rootDir. An app matched by several filters appears
        /// once per filter.
        /// </summary>
        internal List<(string prjPath, SenseAppInfo senseAppInfo)> GetAppsWithDirectories(string[] Filter, string rootDir, IEnumerable<SenseAppInfo> appsData, string appSubfolders)
        {

            var appsFilter = Filter.Select(x => AppFilter.FromString(x));

            // Subfolders are taken relative to rootDir, rootDir itself is always added, and any
            // that do not exist are dropped before the project scan.
            var subdirPaths = appSubfolders.Split(new char[] { ';' }).ToList();
            subdirPaths = subdirPaths.Select(x => Path.Combine(rootDir, x)).ToList();
            subdirPaths.Add(rootDir);
            subdirPaths = subdirPaths.Where(x => Directory.Exists(x)).ToList();
            var projectDirs = GetAllProjectDirs(subdirPaths);

            // Each project's app JSON is read twice, once with the flag true and once false, and
            // unreadable results (null) are dropped. Because these queries are lazy, the files are
            // read again every time the loops below enumerate them.
            var localProperties = projectDirs.Select(path => (path, QsFileAdapter.ReadAppJson(path, Logger, true))).Where(x=>x.Item2!=null);
            var properties = projectDirs.Select(path => (path, QsFileAdapter.ReadAppJson(path, Logger, false))).Where(x => x.Item2 != null);
            // The combined list is used only to find a folder for an app id; the flag-true list
            // alone serves the id-only lookup.
            var merged = properties.Union(localProperties);
            var result = new List<(string,SenseAppInfo)>();
            foreach (var filter in appsFilter)
            {
                // A filter that names only an id is first looked up among the flag-true entries by
                // exact id. A hit skips the general wildcard match below; a miss falls through to
                // it.
                if (filter.IsOnlyId())
                {
                    var appPropId = localProperties.FirstOrDefault(x => x.Item2.Id.Equals(filter.Id));
                    if (appPropId.Item2!=null && appPropId.Item1!=null)
                    {
                        SenseAppInfo app;
                        // When this App.local.json check succeeds, the server app is found through
                        // the id in the flag-false JSON of the same project instead of the id that
                        // matched the filter.
                        if (File.Exists(rootDir.Cd(appPropId.Item1).Cd("App.local.json")))
                        {
                            var localp = QsFileAdapter.ReadAppJson(rootDir.Cd(appPropId.Item1),Logger,false);
                            app = appsData.FirstOrDefault(x => x.Id.IsMatch(localp.Id, WildcardOptions.IgnoreCase));
                            if (app != null)
                            {
                                result.Add((appPropId.Item1, app));
                                continue;
                            }
                        }
                        else
                        {
                            app = appsData.FirstOrDefault(x => x.Id.IsMatch(appPropId.Item2.Id, WildcardOptions.IgnoreCase));
                            if (app != null)
                            {
                                result.Add((appPropId.Item1, app));
                                continue;
                            }
                        }
                        

                    }
                }
                // The general case requires every filter part (id, name, owner name and stream) to
                // match as a wildcard pattern, ignoring case.
                var affectedApps = appsData.Where(x => x.Id.IsMatch(filter.Id,WildcardOptions.IgnoreCase) && x.Name.IsMatch(filter.Name, WildcardOptions.IgnoreCase) && x.Owner.name.IsMatch(filter.Owner, WildcardOptions.IgnoreCase)
                && x.Stream.IsMatch(filter.Stream,WildcardOptions.IgnoreCase));




                foreach (var app in affectedApps)
                {
                    if (app != null)
                    {
                        string path = null;
                        // Several project folders may share one app id, for example a copy in
                        // rootDir and another in a subfolder.
                        var project = merged.Where(x => x.Item2.Id == app.Id).Select(x=>x.Item1);
                        if (project.Any())
                        {
                            // A project directly under rootDir wins; otherwise the first project
                            // found is used.
                            path = project.FirstOrDefault(x => Directory.GetParent(x).FullName == Path.GetFullPath(rootDir)) ?? project.FirstOrDefault();
                        }
                        else
                        {
                            // With no project on disk, the path is derived from the app name, so
                            // an app named " Sales " maps to rootDir\Sales-prj.
                            path = Path.Combine(rootDir, app.Name.Trim() + "-prj");
                        }
                       


                        result.Add((path, app));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the temporary load script that is run before the real script is set: tables for
        /// the app's own selections, then, in place, "let" statements for script variables, then
        /// inline tables for the bookmark selections.
        /// </summary>
        protected static string GetScriptForTechnicalReload(QSApp app, bool inplace, bool force, List<QSVariable> scriptVars=null)
        {
            string script = GetScriptWithSelections(app.Selections);
            // Script variables are added only in place and when the caller passes them;
            // SetAppScript passes none outside in-place mode.
            if (inplace && scriptVars!=null)
            {
                foreach (var sVar in scriptVars)
                {
                    var correspondingVar = app.Variables.FirstOrDefault(x => x.Name == sVar.Name);
                    // A variable is emitted unless the model has a same-named variable explicitly
                    // marked as not script; one missing from the model is emitted as well.
                    if (correspondingVar?.IsScript != false)
                    {
                        // Each single quote becomes '&chr(39)&' and each $ becomes '&chr(36)&', in
                        // that order. For example, It's $x becomes It'&chr(39)&'s '&chr(36)&'x
                        // inside the quoted definition.
                        script += "let " + sVar.Name + " = $'" + sVar.Definition.Replace("'", "'&chr(39)&'").Replace("$", "'&chr(36)&'") + "';\n";
                    }
                }
            }
            // Only bookmarks marked ShouldProcess are used, and a bookmark with any expression
            // selection is left out unless force is set. SetAppBookmarks applies the same rule.
            var bookmarkSelections = app.Bookmarks.Where(x=>x.ShouldProcess).Where(x=>!x.Selections.Any(s=>s.IsExpression) || force).SelectMany(x => x.Selections);
            // Bookmark selections always become separate inline tables, because the one-row form
            // is disabled here.
            script += GetScriptWithSelections(bookmarkSelections,false);
            return script;



        }

        /// <summary>
        /// Turns selections into load script. With oneAndOnlyOne allowed and at least one such
        /// selection, it emits a single one-row table; otherwise it emits one inline table per
        /// field. Empty input gives an empty string, which callers treat as no reload.
        /// </summary>
        private static string GetScriptWithSelections(IEnumerable<ISelection> selections, bool oneAndOnlyOne = true)
        {

            if (!selections.Any())
            {
                return "";
            }

            string script = "";
            // In this branch only the OneAndOnlyOne selections appear in the script; any other
            // selections passed alongside them are not loaded.
            if (oneAndOnlyOne && selections.Any(x => x.OneAndOnlyOne))
            {
                script = "SET ThousandSep=',';\nSET DecimalSep = '.'; \n";
                script += "[Dummy_table]:\r\nLoad 1 as dummy_field\r\nAutoGenerate 0;";
                script += "[OneAndOnlyOne]:\nLOAD \n";
                // Each field becomes one column whose single value is its selection string, for
                // example 'East' as [Region].
                script += string.Join(",\n", selections.Where(x => x.OneAndOnlyOne).Select(x =>"'" + x.GetSelectionsString() + "' as [" + x.Field + "]"));

                script += "\nautogenerate(1);\r\n";
            }
            else
            {
                // Fixed thousand and decimal separators come first, so the values read back from
                // the inline tables use one known number format.
                script = "SET ThousandSep=',';\nSET DecimalSep = '.'; \n";
                foreach (ISelection selection in selections)
                {
                    // An expression selection has no literal values to load, so its field is
                    // filled with the placeholder values 'temp' and 'temp1'.
                    if (selection.IsExpression)
                    {
                        script += "[" + selection.Field + "]:\r\n";
                        script += "noconcatenate:\r\n";
                        script += "LOAD * Inline\r\n";
                        script += "[" + selection.Field + "\r\n";
                        script += "    " + String.Join("," + Environment.NewLine + "    ", new string[] { "temp", "temp1" }.Select(x => "'" + x + "'"));
                        script += "];\r\n";
                    }
                    else
                    {
                        script += "[" + selection.Field + "]:\r\n";
                        script += "noconcatenate:\r\n";
                        script += "LOAD * Inline\r\n";
                        script += "[" + selection.Field + "\r\n";
                        // The field name is the inline header row, and each value follows quoted
                        // on its own line, so Region with East and West gives a header Region and
                        // then 'East' and 'West'.
                        script += "    " + String.Join("," + Environment.NewLine + "    ", selection.GetStringValues().Select(x => "'" + x + "'"));
                        script += "];\r\n";
                    }

                }
            }

            return script;


        }

        /// <summary>
        /// Recreates one master object and its whole child tree. The top level is created on the
        /// app, and each child is created under the object just made for its parent.
        /// </summary>
        protected void CreateMasterObjects(IApp app,
            IEnumerable<MasterObjectObjectViewListContainer> masterObjectList, QsMasterObject masterObject,
            IGenericObject parent = null)
        {
            // The list is the state read before any changes, so an id found there is destroyed
            // before it is created again.
            if (masterObjectList.Where(x => x.Info.Id == masterObject.Id).Any())
                app.DestroyGenericObject(masterObject.Id);
            Logger.LogInformation("Creating master object: " + masterObject.Id + ". " + (parent == null ? "" : "Parent: " + parent.Info.Id));
            var mo = masterObject.ToProperties();
            Logger.LogDebug(masterObject.PropertiesJson);
            IGenericObject obj;
            if (parent == null)
                obj = app.CreateGenericObject(mo).Return;
            else
                obj = parent.CreateChild<MasterObject>(mo);
            // Children are passed the new object as parent, so the tree is rebuilt top-down.
            if (masterObject.Children != null)
            {
                foreach (var child in masterObject.Children)
                {
                    CreateMasterObjects(app, masterObjectList, child, obj);
                }
            }
        }
        /// <summary>
        /// Recreates one generic object and its child tree in the same way as CreateMasterObjects,
        /// with properties built for the configured mode.
        /// </summary>
        protected void CreateGenericObjects(IApp app, IEnumerable<NxInfo> genericObjects, QsGenericObject genericObject,
            IGenericObject parent = null)
        {
            var mode = Config.Mode;
            var gop = genericObject.ToProperties(app, mode);
            if (genericObjects.Where(x => x.Id == genericObject.Id).Count() > 0)
                app.DestroyGenericObject(genericObject.Id);
            IGenericObject obj;
            // Before an appprops object is created, every appprops entry in the given list is
            // destroyed, whatever its id.
            if (gop.Info.Type == "appprops")
            {
                if (genericObjects.Any(x => x.Type == "appprops"))
                {
                    foreach (var appPropId in genericObjects.Where(x => x.Type == "appprops"))
                    {
                        Logger.LogDebug("Deleting appprops: " + appPropId.Id);
                        app.DestroyGenericObject(appPropId.Id);
                    }
                    
                }
            }
            Logger.LogInformation("Creating generic object: " + genericObject.Id + ". " + (parent == null ? "" : "Parent: " + parent.Info.Id));
            Logger.LogDebug(genericObject.PropertiesJson);
            if (parent == null)
                obj = app.CreateGenericObject(gop).Return;
            else
                obj = parent.CreateChild<GenericObject>(gop);
            if (genericObject.Children != null)
            {
                foreach (var child in genericObject.Children)
                {
                    CreateGenericObjects(app, genericObjects, child, obj);
                }
            }
        }



        /// <summary>
        /// Writes the given ignore lines, then initialises a repository in Folder if needed, stages
        /// everything, switches to Branch and commits with Message. Nothing is pushed, and the git
        /// exit code is not checked.
        /// </summary>
        public void CommitFolder(string Folder, string Branch, string Message, string[] IgnoreList)
        {

            if (!Directory.Exists(Folder))
            {
                Logger.LogInformation("Invalid path: " + Folder);
                return;
            }

            if (Folder.StartsWith("Microsoft.PowerShell.Core\\FileSystem::"))
            {
                Folder = Folder.Replace("Microsoft.PowerShell.Core\\FileSystem::", "");
            }

            var uri = new Uri(Folder);


            var configurator = new QopsConfigurator(Cmdlet, Logger);
            // Each entry is appended through the configurator before git runs, so the new ignore
            // rules already apply to "git add ." below.
            foreach (var ignore in IgnoreList)
            {
                configurator.AppendLineToGitignore(ignore);
            }

            // The -or form either creates the branch or checks out the existing one. "commit -am"
            // also stages changes to files that are already tracked.
            string arg = "cd " + QuoteForShell(Folder) + " ; git init; git add .; (git checkout -b " + QuoteForShell(Branch) + ") -or (git checkout " + QuoteForShell(Branch) + ") ; git commit -am " + QuoteForShell(Message) + " ";
            // StartShell hides the window and copies git's output into the log.
            StartShell(arg, Folder);
            Logger.LogInformation("Finished working with git");
        }

        public virtual IEnumerable<QopsActionResult> ExportQVF(string folderPath, string[] Filter, bool noData, string sortFilters)
        {
            throw new NotImplementedException();
        }
        public virtual IEnumerable<QopsActionResult> ImportQVF(string[] filePathes, bool noData)
        {
            throw new NotImplementedException();
        }

    

        public virtual IEnumerable<ExtensionResult> PrepareDataConnections(IEnumerable<QlikSensePrepareExtensionFilter> filters, string sortFilter, string rootDir)
        {
            throw new NotImplementedException();
        }

        public virtual IEnumerable<QopsActionResult> PrepareDocuments(bool includeBookmarks, string rootDir, bool maintainExtensions,
            string[] reduceList, bool allBookmarks, string[] filter, bool allSheets, bool allVariables, bool noData, bool skipCustomProperties, string sortFilters = null)
        {
            throw new NotImplementedException();
        }

        public virtual IEnumerable<ExtensionResult> PrepareExtensions(IEnumerable<ExtesionFilter> filters, string sortFilter, string rootDir, bool skipCustomProperties)
        {
            throw new NotImplementedException();
        }

        public virtual IEnumerable<QopsActionResult> PublishDocuments(string[] filters, string sortFilter, bool removeArtefacts = false)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns null when branch or remoteBranch is missing, when no usable origin or URL
        /// exists, when the branch check or the checkout fails, or when nobuild is set. Otherwise
        /// it returns the BuildDocuments results for the pulled tree.
        /// </summary>
        public IEnumerable<QopsActionResult> Pull(string rootDir, string branch, string[] filter, string[] reduceList, string[] ignoreList, string remoteBranch, string url, Dictionary<string, string> placeholders, string sortfilter, bool nobuild=false)
        {

            if (branch == null || branch.Length == 0)
            {
                Logger.LogInformation("Branch param is missing");
                return null;
            }
            if (remoteBranch == null || remoteBranch.Length == 0)
            {
                Logger.LogInformation("RemoteBranch is missing");
                return null;
            }


            // Initialises the folder as a repository first so the origin lookup below runs inside
            // one.
            StartShellInWindows("git init", rootDir);
            var currentGitUrl = GetCurrentGitUrl(rootDir);

            if (currentGitUrl == null)
            {

                // With no origin set, url must answer "git ls-remote"; a missing url is checked as
                // an empty argument.
                if (!CheckRepo(rootDir, url ?? ""))
                {
                    Logger.LogInformation("Repo doesnt contain any origin and specified url is missing or invalid. Please, specify Url parameter.");
                    return null;
                }
                else
                {
                    Logger.LogInformation("Setting repo url as " + url);
                    // A newly added origin is followed by removing the local .gitignore and the
                    // config read above, which the branch brings, before the branch is pulled.
                    StartShellInWindows("git remote add origin " + QuoteForShell(url), rootDir);
                    if (File.Exists(Path.Combine(rootDir, ".gitignore")))
                    {
                        File.Delete(Path.Combine(rootDir, ".gitignore"));
                    }
                    File.Delete(Path.Combine(rootDir, ".qopsconfig"));
                }

            }

            else
            {
                // With an origin already set, a url that cannot be reached is replaced by the
                // origin URL instead of failing.
                if (!CheckRepo(rootDir, url ?? ""))
                {
                    url = currentGitUrl;
                }
            }



            // Pulling a remote branch into a differently named local branch is refused when that
            // local branch already exists, since show-ref exits with 0 only for an existing ref.
            if (branch != remoteBranch)
            {
                var checkBranch = "(git show-ref --verify " + QuoteForShell("refs/heads/" + branch) + ")";
                if (StartShellInWindows(checkBranch, rootDir) == 0)
                {
                    Logger.LogInformation("Could not pull from another remote branch due to local branch with specified name already exists.");
                    return null;
                }
            }

            if (CloneBranch(rootDir, url, branch, remoteBranch) == 0)
            {
                if (!nobuild)
                {
                    // Builds with bookmarks and all bookmarks, without local extensions, reload,
                    // build diffs, custom-property skipping, in-place mode, publish or artefact
                    // removal; only reduce list, filter, placeholders and sort order come from the
                    // caller.
                    return BuildDocuments(true, true, rootDir, false, reduceList, false, false, filter, false, placeholders, false, false, false, sortfilter);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }


        }

      
        /// <summary>
        /// Checks the arguments, resolves the URL, refuses to push a local branch to a different
        /// remote branch that already exists, prepares the documents and pushes. Returns the
        /// prepare results, or null on any early stop or when noprepare is set.
        /// </summary>
        public IEnumerable<QopsActionResult> Push(string rootDir, string branch, string message, string[] filter, string[] reduce, string[] ignore, string remoteBranch, string url, string sortfilter, bool noprepare = false)
        {


            if (branch == null || branch.Length == 0)
            {
                Logger.LogInformation("Branch param is missing");
                return null;
            }
            if (message == null || message.Length == 0)
            {
                Logger.LogInformation("Commit message is missing");
                return null;
            }
            if (remoteBranch == null || remoteBranch.Length == 0)
            {
                Logger.LogInformation("RemoteBranch is missing");
                return null;
            }

            // Unlike Pull, no "git init" runs first, so rootDir must already be a repository for
            // this lookup to find an origin.
            var currentGitUrl = GetCurrentGitUrl(rootDir);

            if (currentGitUrl == null)
            {

                if (!CheckRepo(rootDir, url ?? ""))
                {
                    Logger.LogInformation("Repo doesnt contain any origin. Please, specify Url parameter: ");
                    return null;
                }
            }

            else
            {
                if (!CheckRepo(rootDir, url ?? ""))
                {
                    url = currentGitUrl;
                }
            }



            if (branch != remoteBranch)
            {
                // "--exit-code" makes ls-remote exit with 0 only when the remote has a matching
                // ref, so 0 means the target remote branch is taken.
                string checkBranch = "(git ls-remote --exit-code " + QuoteForShell(url) + " " + QuoteForShell(remoteBranch) + ")";
                if (StartShellInWindows(checkBranch, rootDir) == 0)
                {
                    Logger.LogInformation("Could not push to another remote branch due to branch already exists.");
                    return null;
                }
            }

            IEnumerable<QopsActionResult> result = null;
            var ok = false;
            if (!noprepare)
            {
                // Uses the same fixed prepare flags as Commit, so Push and Commit stage the same
                // set of files.
                result = PrepareDocuments(true, rootDir, true, reduce, true, filter, true, true, false, false, sortfilter);

                ok = result != null ? !result.Any(x => x.Status.ToLower() == "failed") : false;
            }

            if (noprepare || ok)
            {
                // PushFolder resets origin to url before pushing, so the resolved url is where the
                // push goes.
                PushFolder(rootDir, branch, message, ignore, url, remoteBranch);
            }
            else
            {
                Logger.LogError("Error while processing qvw`s");
            }
            return result;
        }


        /// <summary>
        /// Commits Folder to Branch as CommitFolder does, but first replaces origin with GitUrl,
        /// then pushes Branch to the remote branch named by remote.
        /// </summary>
        public void PushFolder(string Folder, string Branch, string Message, string[] IgnoreList, string GitUrl, string remote)
        {
            if (!Directory.Exists(Folder))
            {
                Logger.LogInformation("Invalid path: " + Folder);
                return;
            }

            if (Folder.StartsWith("Microsoft.PowerShell.Core\\FileSystem::"))
            {
                Folder = Folder.Replace("Microsoft.PowerShell.Core\\FileSystem::", "");
            }
            var configurator = new QopsConfigurator(Cmdlet, Logger);
            foreach (var ignore in IgnoreList)
            {
                configurator.AppendLineToGitignore(ignore);
            }
            // The trailing "echo 0" makes the last command succeed, so this step reports 0 even
            // when there is nothing to commit and the push still runs.
            string arg = "cd " + QuoteForShell(Folder) + " ; git init ; (git add .) ; (git remote rm origin); git remote add origin " + QuoteForShell(GitUrl) + " ; (git checkout -b " + QuoteForShell(Branch) + ")-or (git checkout " + QuoteForShell(Branch) + ") ; (git commit -am " + QuoteForShell(Message) + ") ; echo 0";



            // The refspec maps the local branch onto the remote name, so Branch "dev" with remote
            // "main" pushes dev to main.
            string pushArg = "cd " + QuoteForShell(Folder) + " ; git push origin " + QuoteForShell(Branch + ":" + remote);
            // The push runs in a visible window without captured output; its exit code is ignored.
            if (StartShell(arg, Folder) == 0)
            {
                StartShellInWindows(pushArg, Folder);
            }
            Logger.LogInformation("Finished working with git");

        }

        /// <summary>
        /// With nopull set, the git checks and the checkout are skipped and the release runs on the
        /// folder as it is. Otherwise the same argument, URL and branch checks as Pull run, and
        /// then CloneBranch, before the abstract Release.
        /// </summary>
        public IEnumerable<QopsActionResult> Release(string RootDir, string Branch, string[] Filter, bool skipCustomProperties, string[] ReduceList, string[] IgnoreList, string remoteBranch, string Url, string Target, Dictionary<string, string> placeholders, bool nopull, bool inplace, bool removeArtefacts = false, string sortFilter = null)
        {
            if (!nopull)
            {
                if (Branch == null || Branch.Length == 0)
                {
                    Logger.LogInformation("Branch param is missing");
                    return null;
                }
                if (remoteBranch == null || remoteBranch.Length == 0)
                {
                    Logger.LogInformation("RemoteBranch is missing");
                    return null;
                }
                var currentGitUrl = GetCurrentGitUrl(RootDir);

                if (currentGitUrl == null)
                {
                    if (!CheckRepo(RootDir, Url ?? ""))
                    {
                        Logger.LogInformation("Repo doesnt contain any origin. Please, specify Url parameter.");
                        return null;
                    }
                }

                else
                {
                    if (!CheckRepo(RootDir, Url ?? ""))
                    {
                        Url = currentGitUrl;
                    }
                }



                if (Branch != remoteBranch)
                {
                    string checkBranch = "(git show-ref --verify " + QuoteForShell("refs/heads/" + Branch) + ")";
                    // This check uses StartShell, so its output goes to the log rather than to a
                    // separate window as in Pull.
                    if (StartShell(checkBranch, RootDir) == 0)
                    {
                        Logger.LogInformation("Could not pull from another remote branch due to local branch with specified name already exists.");
                        return null;
                    }
                }
                // Any non-zero result from CloneBranch, including -1 for a missing folder, ends
                // the release with null.
                if (CloneBranch(RootDir, Url, Branch, remoteBranch) != 0)
                {
                    return null;
                }
            }
            return Release(RootDir, Target, ReduceList, Filter,skipCustomProperties, placeholders, inplace, removeArtefacts, sortFilter);
        }



        /// <summary>
        /// Reloads the app and saves it, returning true only when the reload reports success and
        /// nothing throws; exceptions are logged at debug level.
        /// </summary>
        public bool ReloadAfterBuild(IApp app, QSApp qsApp)
        {
            try
            {
                Logger.LogInformation("Reloading " + app.GetAppIdentifier().AppName);
                var success = app.DoReload();
                // The save runs before the reload result is checked, so a failed reload is still
                // saved.
                app.DoSave();
                if (!success)
                    return false;
            }
            catch (Exception e)
            {
                Logger.LogDebug(e);
                return false;
            }
            return true;
        }

        public virtual IEnumerable<QopsActionResult> Reload(string rootDir, string Name, string ServiceUrl, bool detached,
            Dictionary<string, string> placeholders, bool wait, bool showLogs, int tail, string sortFilters = null)
        {
            throw new NotImplementedException();
        }

        public virtual IEnumerable<QopsActionResult> RemoveApps(string[] filters, string sortValue)
        {
            throw new NotImplementedException();
        }

        public virtual List<IAppInfo> ShowApps(string rootDir, string[] filters)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Returns true when "git ls-remote" on url exits with 0 in path. It runs in a visible
        /// window without captured output.
        /// </summary>
        private bool CheckRepo(string path, string url)
        {
            var process = new Process();
            process.StartInfo.FileName = QopsConfigurator.PowershellPath;
            process.StartInfo.Arguments = "-Command git ls-remote " + QuoteForShell(url);
            process.StartInfo.WorkingDirectory = path;
            process.StartInfo.CreateNoWindow = false;
            process.StartInfo.UseShellExecute = false;
            process.Start();
            process.WaitForExit();

            var exitCode = process.ExitCode;
            process.Close();
            if (exitCode != 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns the URL of the origin remote of the repository at path, read from git's output,
        /// or null when git exits with a non-zero code.
        /// </summary>
        private string GetCurrentGitUrl(string path)
        {
            var process = new Process();
            process.StartInfo.FileName = QopsConfigurator.PowershellPath;
            process.StartInfo.Arguments = "-Command git remote get-url origin ";
            process.StartInfo.WorkingDirectory = path;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardInput = true;
            process.Start();
            string data = "";
            process.OutputDataReceived += (s, e) =>
            {
                // Lines are appended with no separator, and the null that ends each stream adds
                // nothing, so a one-line URL comes back without a trailing newline.
                data += e.Data;
            };
            process.BeginOutputReadLine();
            process.ErrorDataReceived += (s, e) =>
            {
                data += e.Data;
            };
            process.BeginErrorReadLine();
            // The wait also lets both output streams finish. A null return means no origin, or an
            // error exit.
            process.WaitForExit();
            var exitCode = process.ExitCode;
            process.Close();
            if (exitCode != 0)
            {
                return null;
            }
            return data;
        }

        /// <summary>
        /// Copies the model's thumbnail and description onto the app's properties and writes them
        /// back.
        /// </summary>
        public void SetAppProps(IApp app, QSApp qsApp)
        {

            var appProps = app.GetAppProperties();
            // The thumbnail URL is converted for the current mode, and "_self" is replaced with
            // the app's own id; a missing thumbnail stays null through the null-conditional chain.
            appProps.Thumbnail.Url = qsApp.Properites.ThumbnailUrl?.ChangeThumbnail(Config.Mode)?.Replace("_self", app.GetAppIdentifier().AppId);
            appProps.Set("description", qsApp.Properites.Description);
            Logger.LogInformation("Writing app properties");
            app.SetAppProperties(appProps);
        }

        /// <summary>
        /// Builds the local properties of a project from the server app info and the model's
        /// thumbnail, description and custom properties, stores them on qsApp and saves them into
        /// prjPath.
        /// </summary>
        public void SetLocalProperies(SenseAppInfo appInfo, QSApp qsApp, string prjPath, bool publish)
        {
            var localProperties = new QSAppProperties
            {
                Id = appInfo.Id,
                Name = appInfo.Name,
                Owner = appInfo.Owner,
                Published = appInfo.Published,

                ThumbnailUrl = qsApp.Properites.ThumbnailUrl,
                Description = qsApp.Properites.Description,
                Properties = qsApp.Properites.Properties

            };
            // The server's stream value is stored as Stream in QlikSense mode and as Space in any
            // other mode.
            if (Config.Mode == QopsMode.QlikSense)
            {
                localProperties.Stream = appInfo.Stream;
            }
            else
            {
                localProperties.Space = appInfo.Stream;
            }
            if (publish)
            {
                // When publishing, existing local properties replace the ones just built, and only
                // the id is reset, to the local id or else the model id.
                localProperties = qsApp?.LocalProperties ?? localProperties;
                localProperties.Id = qsApp.LocalProperties?.Id ?? qsApp.Properites?.Id;
            }

            qsApp.LocalProperties = localProperties;
            
            QsFileAdapter.SaveLocalProperties(qsApp, prjPath, Logger);
        }
    

   
       


        /// <summary>
        /// Runs a temporary load script to create the fields and values that bookmarks select
        /// later, then sets the model's real script as the last step, whichever mode is used. The
        /// real script is set but not reloaded here.
        /// </summary>
        public void SetAppScript(IApp app, QSApp qsApp, bool inplace)
        {
            // Outside in-place mode the temporary script is loaded with a plain reload and no
            // script variables.
            if (!inplace)
            {
                Logger.LogInformation("Writing script");
                var scriptForReload = GetScriptForTechnicalReload(qsApp,inplace,Cmdlet.Force);
                if (!string.IsNullOrEmpty(scriptForReload))
                {
                    Logger.LogDebug("reloading app with script: " + scriptForReload);
                    app.SetScript(scriptForReload);
                    app.DoReload();
                }
            }
            else
            {

                // In place, the variables that the app's current script created are collected so
                // that the temporary script defines them again.
                var variablesList = app.GetVariableList().Layout.VariableList.Items;
                var scriptVars = new List<QSVariable>();

                foreach (var qsVar in variablesList)
                {
                    if (qsVar.IsScriptCreated)
                    {
                        scriptVars.Add(new QSVariable() { Definition = qsVar.Definition, Description = qsVar.Description, Name= qsVar.Name, IsScript = qsVar.IsScriptCreated });
                    }
                }
                
                Logger.LogInformation("Writing script");
                var scriptForReload = GetScriptForTechnicalReload(qsApp, inplace, Cmdlet.Force, scriptVars);
                if (!string.IsNullOrEmpty(scriptForReload))
                {
                    Logger.LogDebug("reloading app with script:\n " + scriptForReload);
                    app.SetScript(scriptForReload);
                    // In place, the engine's DoReload is called with mode 0, partial true and
                    // debug false.
                    app.DoReload(0, true, false);
                }
            }
            
            app.SetScript(qsApp.Script);
        }

        /// <summary>
        /// Deletes every dimension the model does not list, then deletes and recreates each
        /// dimension marked ShouldProcess. Listed dimensions not marked ShouldProcess are left as
        /// they are.
        /// </summary>
        public void SetDimensions(IApp app, QSApp qsApp)
        {
            Logger.LogInformation("Working with dimensions");
            var dimensionList = app.GetDimensionList().Layout.DimensionList.Items;

            // Deletion compares ids against all model dimensions, not only the ones being
            // processed, so unprocessed ones survive.
            foreach (var dimensionObjectViewListContainer in dimensionList.Where(x =>
                !qsApp.Dimensions.Any(y => x.Info.Id == y.Id)))
            {

                Logger.LogInformation("Deleting dimension " + dimensionObjectViewListContainer.Info.Id);
                app.DestroyGenericDimension(dimensionObjectViewListContainer.Info.Id);
            }
            foreach (var d in qsApp.Dimensions?.Where(x => x.ShouldProcess))
            {
                // The list was read before the deletions, so an id found here is destroyed before
                // it is created again.
                if (dimensionList.Where(x => x.Info.Id == d.Id).Any())
                {
                    Logger.LogInformation("Deleting dimension " + d.Id);
                    app.DestroyGenericDimension(d.Id);
                }

                Logger.LogInformation("Creating dimension: " + d.Id);
                app.CreateGenericDimension(d.ToProperties());
            }
        }

        /// <summary>
        /// Applies the model's measures by the same rules as SetDimensions: measures not in the
        /// model are deleted, and processed ones are deleted and recreated.
        /// </summary>
        public void SetAppMeasures(IApp app, QSApp qsApp)
        {
            Logger.LogInformation("Working with measures");
            var measureList = app.GetMeasureList().Layout.MeasureList.Items;

            foreach (var measureObjectViewListContainer in
                measureList.Where(x => !qsApp.Measures.Any(y => x.Info.Id == y.Id)))
            {
                Logger.LogInformation("Deleting measure " + measureObjectViewListContainer.Info.Id);
                app.DestroyGenericMeasure(measureObjectViewListContainer.Info.Id);
            }

            foreach (var m in qsApp.Measures?.Where(x => x.ShouldProcess))
            {
                if (measureList.Where(x => x.Info.Id == m.Id).Any())
                {
                    Logger.LogInformation("Deleting measure " + m.Id);
                    app.DestroyGenericMeasure(m.Id);
                }

                Logger.LogInformation("Creating measure: " + m.Id);
                app.CreateGenericMeasure(m.ToProperties());
            }
        }

        /// <summary>
        /// Rebuilds bookmarks by restoring each bookmark's field selections on the app and then
        /// creating the bookmark. In-place mode skips bookmarks completely, including deletions.
        /// </summary>
        public void SetAppBookmarks(IApp app, QSApp qsApp, bool inplace)
        {
            if (inplace)
            {
                Logger.LogInformation("[Warning] Skipping bookmarks. Bookmarks are not supported in inplace mode.");
                return;
            }
            Logger.LogInformation("Working with bookmarks");
            // All infos are read once, before any change; the filters below run over that
            // snapshot.
            var infos = app.GetAllInfos().Where(x => x.Type == "bookmark");
            {
                foreach (var info in infos.Where(x =>
                    !qsApp.Bookmarks.Any(y => x.Id == y.Id)))
                {
                    Logger.LogInformation("Deleting bookmark " + info.Id);
                    app.DestroyGenericBookmark(info.Id);
                }
                foreach (var bookmark in qsApp.Bookmarks?.Where(x => x.ShouldProcess))
                {

                    // Bookmarks with expression selections are skipped unless Force is set, the
                    // same rule the temporary load script uses.
                    if (bookmark.Selections.Any(x => x.IsExpression) && !Cmdlet.Force)
                    {
                        Logger.LogInformation("Cannot create a bookmark(" + bookmark.Name + ") due to the presence of an expression in selections.Use the force flag to ignore.");
                        continue;
                    }


                    foreach (var info in infos.Where(x =>
                        x.Id == bookmark.Id))
                    {
                        Logger.LogInformation("Deleting bookmark " + bookmark.Id);
                        app.DestroyGenericBookmark(info.Id);
                    }

                    // The selections must be in place before the bookmark is created, so a failed
                    // restore skips this bookmark and moves on to the next.
                    try
                    {
                        RestoreFieldSelections(app, bookmark.Selections);
                    }
                    catch (Exception e)
                    {
                        Logger.LogInformation(e.Message);
                        Logger.LogInformation("Cannot create a bookmark(" + bookmark.Name+")");
                        continue;
                    }



                    Logger.LogInformation("Creating bookmark: " + bookmark.Id + "  " + bookmark.Name);
                    // Bookmarks with patches first get those patches applied to their sheets and
                    // are created with CreateBookmarkEx. If that fails, they are created as plain
                    // generic bookmarks.
                    if (bookmark.Patches.Any())
                    {
                        try
                        {
                            ApplyPatches(bookmark.Patches, app);
                            var properties = bookmark.ToProperties();
                            app.CreateBookmarkEx(properties);
                        }
                        catch (Exception e)
                        {
                            Logger.LogDebug(e);
                            Logger.LogInformation("[Warning] Cannot apply patches to this bookmark.");
                            app.CreateGenericBookmark(bookmark.ToProperties());
                        }
                    }
                    else
                    {
                        app.CreateGenericBookmark(bookmark.ToProperties());
                    }




                }

            }
        }


        /// <summary>
        /// Walks a patch tree and applies each node's patches to its object. Top-level ids are
        /// taken as sheets of the app and nested ids as children of the parent object; empty input
        /// returns at once.
        /// </summary>
        public void ApplyPatches(IEnumerable<NxPatches> patches, IApp app, IGenericObject parentObj=null)
        {
            if (!patches.Any())
            {
                return;
            }
            foreach (var patch in patches)
            {
                IGenericObject obj;
                if (parentObj == null)
                    obj = app.GetSheet(patch.Info.Id);
                else
                    obj = parentObj.GetChild(patch.Info.Id);
                if (patch.Patches.Any())
                {
                    // The second argument is the engine's soft-patch flag, so these patches change
                    // the objects' current state and not their saved properties.
                    obj.ApplyPatches(patch.Patches, true);

                }
                if (patch.Children.Any())
                {
                    // Children are looked up under the object just patched, so the tree mirrors
                    // the sheet and object hierarchy.
                    ApplyPatches(patch.Children, app, obj);

                }
            }
            
        }



        /// <summary>
        /// Deletes master objects the model does not list, then deletes and recreates each master
        /// object marked ShouldProcess, together with its children.
        /// </summary>
        public void SetAppMasterObjects(IApp app, QSApp qsApp)
        {
            Logger.LogInformation("Working with master objects");
            var masterObjectList = app.GetMasterObjectList().Layout.AppObjectList.Items;

            foreach (var appObjectObjectViewListContainer in
                masterObjectList.Where(x =>
                    !qsApp.MasterObjects.Any(y => x.Info.Id == y.Id)))
            {
                Logger.LogInformation("Deleting  master object " + appObjectObjectViewListContainer.Info.Id);
                app.DestroyGenericObject(appObjectObjectViewListContainer.Info.Id);
            }

            foreach (var mo in qsApp.MasterObjects?.Where(x => x.ShouldProcess))
            {
                if (masterObjectList.Where(x => x.Info.Id == mo.Id).Any())
                {
                    Logger.LogInformation("Deleting  master object " + mo.Id);
                    app.DestroyGenericObject(mo.Id);
                }

                // Passes the list read before any deletion; CreateMasterObjects checks the same id
                // against it once more.
                CreateMasterObjects(app, masterObjectList, mo);
            }
        }

        /// <summary>
        /// Handles only ColorMap and appprops objects: those absent from the model are deleted, and
        /// each processed model object is deleted and recreated with its children.
        /// </summary>
        public void SetAppGenericObjects(IApp app, QSApp qsApp)
        {
            Logger.LogInformation("Working with generic objects");
            // Other object types are not read here, so they are neither deleted nor matched.
            var infos = app.GetAllInfos().Where(x => x.Type == "ColorMap" || x.Type == "appprops");
                        foreach (var info in infos.Where(x =>
                            !qsApp.GenericObjects.Any(y => x.Id == y.Id)))
                        {
                            Logger.LogInformation("Deleting generic object " + info.Id);
                            app.DestroyGenericObject(info.Id);
                        }
                        foreach (var genericObject in qsApp.GenericObjects?.Where(x=>x.ShouldProcess))
                        {
                            if (infos.Where(x => x.Id == genericObject.Id).Any())
                            {
                                Logger.LogInformation("Deleting generic object " + genericObject.Id);
                                app.DestroyGenericObject(genericObject.Id);
                            }
            
                            Logger.LogInformation("Creating generic object: " + genericObject.Id);
                            // The filtered infos go along, so creating an appprops object also
                            // removes every appprops object found here.
                            CreateGenericObjects(app, infos, genericObject);
                        }
        }


        /// <summary>
        /// Uploads each library content entry of the model to the app's static content through the
        /// given helper, keyed by the app id.
        /// </summary>
        public void SetAppLibraryContent(IApp app, QSApp qsApp, IQopsHelper qrsHelper)
        {
            Logger.LogInformation("Writing library content");
            foreach (var cont in qsApp.LibraryContent.GetContentLibraryEntries())
            {
                Logger.LogInformation(app.GetAppIdentifier().AppId + " " + cont.Location + " " + cont.Name);
                qrsHelper.UploadStaticContent(app.GetAppIdentifier().AppId, cont);
            }
        }

        /// <summary>
        /// Snapshots are handled as bookmarks of type "snapshot". Those absent from the model are
        /// deleted, and each processed one is deleted and recreated.
        /// </summary>
        public void SetAppSnapshots(IApp app, QSApp qsApp)
        {
            Logger.LogInformation("Working with snapshots");
            var allInfos = app.GetAllInfos();
            var snapshots = allInfos.Where(x => x.Type == "snapshot");

            {
                foreach (var info in snapshots.Where(x =>
                    !qsApp.Snapshots.Any(y => x.Id == y.Id)))
                {
                    Logger.LogInformation("Deleting snapshot " + info.Id);
                    app.DestroyGenericBookmark(info.Id);
                }

                foreach (var snapshot in qsApp.Snapshots?.Where(x => x.ShouldProcess))
                {
                    if (snapshots.Where(x => x.Id == snapshot.Id).Any())
                    {
                        Logger.LogInformation("Deleting snapshot " + snapshot.Id);
                        app.DestroyGenericBookmark(snapshot.Id);
                    }

                    Logger.LogInformation("Creating snapshot " + snapshot.Id);
                    app.CreateGenericBookmark(snapshot.ToProperties());
                    app.GetGenericBookmark(snapshot.Id);
                }
            }
        }

        /// <summary>
        /// Recreates each processed story with its slides and slide items, after deleting stories
        /// the model does not list.
        /// </summary>
        public void SetAppStories(IApp app, QSApp qsApp)
        {
            Logger.LogInformation("Working with stories");
            var allInfos = app.GetAllInfos();

            var stories = allInfos.Where(x => x.Type == "story");
            foreach (var storyprop in stories.Where(x=>!qsApp.Stories.Any(y=>x?.Id==y.Id)))
            {
                Logger.LogInformation("Deleting story " + storyprop.Id);
                app.DestroyGenericObject(storyprop.Id);
            }
            foreach (var story in qsApp.Stories?.Where(x=>x.ShouldProcess))
            {
                if (stories.Where(x => x?.Id == story.Id).Any())
                {
                    Logger.LogInformation("Deleting story " + story.Id);
                    app.DestroyGenericObject(story.Id);
                }

                Logger.LogInformation("Creating story: " + story.Id);
                app.CreateGenericObject(story.ToProperties());
                // Each story, slide and item is created as a child of the object fetched by id
                // just before, which builds the story tree top-down.
                var storyObject = app.GetGenericObject(story.Id);
                foreach (var slide in story.Slides)
                {
                    storyObject.CreateChild<GenericObject>(slide.Properties);
                    var slideObj = app.GetGenericObject(slide.Properties.Info.Id);
                    foreach (var item in slide.Items)
                    {
                        slideObj.CreateChild<GenericObject>(item.Properties);
                        // A snapshot item also embeds the snapshot whose id is stored in the
                        // item's "style.id", so that snapshot must already exist in the app.
                        if (item.Properties.Get<string>("visualization") == "snapshot")
                        {
                            var storyItemSnap = slideObj.GetChild(item.Properties.Info.Id);
                            var id = item.Properties.Get<string>("style.id");
                            Logger.LogInformation("Creating snapshot story item: " + id);
                            storyItemSnap.EmbedSnapshotObject(id);
                        }
                    }
                }
            } 
        }

        /// <summary>
        /// Synchronises variables by name. Variables created by the load script are never deleted
        /// or overwritten here, and model variables flagged as script are skipped when
        /// QopsNoScriptVars is "true".
        /// </summary>
        public void SetAppVariables(IApp app, QSApp qsApp)
        {
            Logger.LogInformation("Working with variables");
            var variableList = app.GetVariableList().Layout.VariableList.Items;


            // App variable names pass through GetSafeFilename before they are compared, so they
            // match the names under which the model stores them.
            foreach (var variableObjectViewListContainer in variableList.Where(x =>
                !qsApp.Variables.Any(y => QsFileAdapter.GetSafeFilename(x.Name) == y.Name)))
            {
                if (!variableObjectViewListContainer.IsScriptCreated)
                {
                    Logger.LogInformation("Deleting variable " + variableObjectViewListContainer.Name);
                    app.DestroyVariableById(variableObjectViewListContainer.Info.Id);
                }
            }

            foreach (var variable in qsApp.Variables?.Where(x => x.ShouldProcess))
            {
                // Only the exact value "true" skips script variables; any other value or an unset
                // variable processes them.
                if (!variable.IsScript || Environment.GetEnvironmentVariable("QopsNoScriptVars") !="true")
                {
                    // A same-named variable created by the current script blocks the write: it is
                    // logged as an error and skipped.
                    if (variableList.Where(x => x.Name == variable.Name).Any(x => x.IsScriptCreated))
                    {
                        Logger.LogError("Warning: script variable with name " + variable.Name + " already exists. If you want to rewrite it use build without -inplace");
                    }
                    else
                    {

                       

                        // Existing variables with the same name are destroyed by id before the new
                        // one is created, which keeps the name unique.
                        foreach (var variableObjectViewListContainer in variableList.Where(x =>
                            x.Name == variable.Name))
                        {
                            Logger.LogInformation("Deleting variable " +
                                                  variable.Name);
                            app.DestroyVariableById(variableObjectViewListContainer.Info.Id);
                        }

                        var props = new VariableProperties
                        {
                            Info = new NxInfo { Type = "variable" },
                            Name = variable.Name,
                            Definition = variable.Definition,
                            Comment = variable.Description
                        };

                        Logger.LogInformation("Creating variable " + props.Name);

                        app.CreateVariableEx(props);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes sheets the model does not list, then rebuilds each processed sheet with a grid
        /// large enough for its widgets and creates its widgets. With useLocalExtensions, widget
        /// types are mapped to local extension names first.
        /// </summary>
        public void SetAppSheets(IApp app, QSApp qsApp, bool useLocalExtensions,string rootDir)
        {
            Logger.LogInformation("Writing sheets");

            var sheetsInDoc = app.GetSheets();

            foreach (var sheetInDoc in sheetsInDoc.Where(x =>
                !qsApp.SheetAndWidgets.Any(y => x.Id == y.Sheet.Id)))
            {
                Logger.LogInformation("Deleting sheet " + sheetInDoc.Id);
                app.RemoveSheet(sheetInDoc.Id);
            }

            

            // Local extensions are loaded from rootDir even when useLocalExtensions is false.
            var localExtensions = QsFileAdapter.Create(rootDir, Logger, Config.EOLStyle).LoadExtensions(false, Config.GetHost(), true);
            if (useLocalExtensions)
            {
                foreach (var widget in
                    qsApp.SheetAndWidgets.SelectMany(saw => saw.Widgets))
                {
                    // A widget whose type equals an extension's Name takes that extension's local
                    // name; widgets with no match keep their type.
                    var localExtension = localExtensions.FirstOrDefault(x => x?.Properties?.Name == widget.Type)?.LocalProperties?.Name;
                    if (localExtension!=null)
                    {
                        widget.ChangeType(localExtension);
                    }
                }
            }

            foreach (var sheetAndWidgets in qsApp.SheetAndWidgets?.Where(x => x.ShouldProcess))
            {
                if (sheetsInDoc.Any(x => x.Id == sheetAndWidgets.Sheet.Id))
                {
                    app.RemoveSheet(sheetAndWidgets.Sheet.Id);
                }

                var sheetProps = sheetAndWidgets.SheetProperties.ToProperties(app,Config.Mode);
                {
                    // Cells start empty because QsWidgetCreator adds each widget to the new sheet
                    // below.
                    sheetProps.Cells = new SheetCell[] {};
                    if (sheetAndWidgets.Widgets.Any())
                    {
                        Logger.LogInformation("Caclulating sheet size...");
                        // The grid grows to the furthest widget edge and never shrinks. Widgets at
                        // Row 10 with Height 6 and Row 0 with Height 12 need 16 rows, so 12 rows
                        // grow to 16 and 20 stay 20.
                        sheetProps.Rows = Math.Max(sheetAndWidgets.Widgets.Max(x => x.Row + x.Height), sheetProps.Rows);
                        sheetProps.Columns = Math.Max(sheetAndWidgets.Widgets.Max(x => x.Column + x.Width),
                            sheetProps.Columns);

                    }
                    else
                    {
                        //To prevent overriding with small values if qvf is created with old version of qops
                        sheetProps.Rows = sheetProps.Rows;
                        sheetProps.Columns = sheetProps.Columns;
                    }
                }

                var sheetInDoc = app.CreateSheet(sheetAndWidgets.Sheet.Id, sheetProps);

                Logger.LogInformation("Creating sheet: " + sheetAndWidgets.Sheet.Title);
                // QsWidgetCreator holds a static logger, so it is set for each sheet before
                // widgets are created.
                QsWidgetCreator.Logger = Logger;
                foreach (var widget in sheetAndWidgets.Widgets)
                {
                    Logger.LogInformation("Creating " + widget.Id);
                    QsWidgetCreator.CreateWidget(sheetInDoc, widget, app, Config.Mode);
                }

                Logger.LogInformation("Done with sheet: " + sheetAndWidgets.Sheet.Title);
            }
        }

        /// <summary>
        /// Clears every field that currently has a selection, then applies the given selections in
        /// order. The first failure throws, and the selections after it are not applied.
        /// </summary>
        public void RestoreFieldSelections(IApp app, IEnumerable<ISelection> selections)
        {
            var fieldSelection = app.GetCurrentSelection();
            foreach (var item in fieldSelection)
            {
                app.GetField(item.Field).Clear();
            }

            if (selections.Any())
            {

                Logger.LogInformation("Restoring field selections");
                foreach (var selection in selections)
                {
                    Logger.LogInformation("=> Restoring field: " + selection.Field);
                    try
                    {
                        var field = app.GetField(selection.Field);
                        var values = selection.GetValues();
                        // One-and-only-one and expression selections are applied as a single
                        // select of the first string value; others are toggled in as a set of
                        // values.
                        if (selection.OneAndOnlyOne || selection.IsExpression)
                        {
                            var stringValue = selection.GetStringValues().First();
                            field.Select(stringValue,softLock:true);
                        }
                        else
                        {
                            field.SelectValues(values, toggle: true, softLock: true);
                        }
                        var nxProps = field.GetNxProperties();
                        // The field's one-and-only-one property is set from the selection in both
                        // directions, so a field loses it when the selection does not have it.
                        nxProps.OneAndOnlyOne = selection.OneAndOnlyOne;
                        field.SetNxProperties(nxProps);
                        Logger.LogInformation("=> Selected: " + selection.GetSelectionsString());
                    }
                    catch (Exception e)
                    {
                        Logger.LogDebug(e);
                        // Replaces the engine error with a generic one after logging it;
                        // SetAppBookmarks catches this and skips the bookmark.
                        throw new Exception("Failed to restore field selection.");
                    }
                }
            }
        }

        /// <summary>
        /// Saves the whole document normally, and in place saves the objects instead of calling
        /// DoSave.
        /// </summary>
        public void SaveApp(IApp app, bool inplace)
        {
            Logger.LogInformation("Saving...");
            if (!inplace)
            {
                app.DoSave();
            }
            else
            {
                app.SaveObjects();
            }
        }

        /// <summary>
        /// Reads the app JSON of every project under rootDir and the configured subfolders, keeps
        /// those matching any filter, removes entries whose folder is missing, keeps one entry per
        /// app id, closest to rootDir, and sorts them.
        /// </summary>
        public IEnumerable<QSAppProperties> GetFilteredAppProperties(string rootDir, string[] filter, string sortFilters)
        {
            

            var subdirPaths = new List<string>();
            if (!string.IsNullOrEmpty(Config.AppSubfolders))
            {
                // These subfolders are resolved against the repository path, not rootDir as in
                // GetAppsWithDirectories.
                subdirPaths = Config.AppSubfolders.Split(new char[] { ';' }).Select(x=>Path.Combine(Cmdlet.Configurator.RepositoryPath,x)).ToList();
                
            }
            subdirPaths.Add(rootDir);
            var projectDirs = GetAllProjectDirs(subdirPaths);

            var appsFilter = filter.Select(x => AppFilter.FromString(x));


            var properties = projectDirs.Select(x => QsFileAdapter.ReadAppJson(x, Logger, false)).Where(x => x != null);
            var localProperties = projectDirs.Select(x => QsFileAdapter.ReadAppJson(x, Logger, true)).Where(x => x != null);
            // An app is kept when one filter matches id, name, owner name and stream together;
            // Space stands in when Stream is null, and an empty string when both are.
            var appProps = properties.Where(x => appsFilter.Any(f =>
                x.Id.IsMatch(f.Id,WildcardOptions.IgnoreCase)
                && x.Name.IsMatch(f.Name, WildcardOptions.IgnoreCase)
                && x.Owner.name.IsMatch(f.Owner, WildcardOptions.IgnoreCase)
                && (x.Stream ?? x.Space ?? "").IsMatch(f.Stream, WildcardOptions.IgnoreCase)));

            // Entries read with the flag true are also kept when their id matches any filter that
            // names an id other than "*".
            var exactIds = localProperties.Where(x => appsFilter.Where(f=>f.Id!="*").Any(f =>
                x.Id.IsMatch(f.Id,WildcardOptions.IgnoreCase)
            ));

            appProps = appProps.Union(exactIds);
            appProps = appProps.Distinct().Where(x => Directory.Exists(x.prjPath));
            // When several projects hold the same app id, QSAppProperties.GetClosestAppProperty
            // keeps one of them, relative to rootDir.
            appProps = appProps.GroupBy(x => x.Id).Select(x => QSAppProperties.GetClosestAppProperty(x, rootDir));
            appProps = QSAppProperties.Sort(appProps, sortFilters);



            return appProps;
        }

        /// <summary>
        /// Finds which server app a model refers to. When publishing, a model with a stream is
        /// matched by name and stream, and one without a stream by its id. Otherwise the local id
        /// is used, or the model id when there are no local properties. Returns null when nothing
        /// matches.
        /// </summary>
        public IAppIdentifier GetExistingAppId(IEnumerable<IAppIdentifier> appIdentifiers, bool publish, QSApp qsApp)
        {
            IAppIdentifier appId;
            if (publish)
            {
                if (qsApp.Properites.Stream != null)
                {
                    var candidates = appIdentifiers.Select(x => x.GetSenseAppInfo()).Where(x => x.Name == qsApp.Properites.Name && x.Stream == qsApp.Properites.Stream);
                    // Duplicate names in one stream are only logged; the first candidate is used
                    // anyway.
                    if (candidates.Count() > 1)
                    {
                        Logger.LogError("There are more than one app in stream " + qsApp.Properites.Stream + " with name " + qsApp.Properites.Name);
                    }
                    appId = candidates.FirstOrDefault()?.AppId;
                }
                else
                {
                    appId = appIdentifiers.Where(x => x.AppId == qsApp.Properites.Id).FirstOrDefault();
                }
            }
            else
            {
                if (qsApp.LocalProperties == null)
                {
                    appId = appIdentifiers.Where(x => x.AppId == qsApp.Properites.Id).FirstOrDefault();
                }
                else
                {
                    appId = appIdentifiers.Where(x => x.AppId == qsApp.LocalProperties.Id).FirstOrDefault();
                }

            }
            return appId;
        }

        /// <summary>
        /// Wraps value in single quotes for a PowerShell command line and doubles every straight or
        /// typographic single quote inside it, since PowerShell treats those as quote marks too.
        /// For example, it's becomes 'it''s'. Null or empty gives an empty string, so that argument
        /// disappears from the command.
        /// </summary>
        private static string QuoteForShell(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }
            return "'" + Regex.Replace(value, "['\u2018\u2019\u201A\u201B]", "$0$0") + "'";
        }

        /// <summary>
        /// Runs args with -Command in a hidden PowerShell window, copies each output and error line
        /// into the log, waits for exit and returns the exit code.
        /// </summary>
        private int StartShell(string args, string workingDir)
        {

            var process = new Process();
            process.StartInfo.FileName = QopsConfigurator.PowershellPath;
            process.StartInfo.Arguments = "-Command " + args + " ";
            process.StartInfo.WorkingDirectory = workingDir;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.Start();
            // Handlers are attached before the async reads begin, so no output line is missed;
            // both streams are drained while the process runs.
            process.OutputDataReceived += (s, e) =>
            {
                Logger.LogInformation(e.Data + " ");
            };
            process.BeginOutputReadLine();
            process.ErrorDataReceived += (s, e) =>
            {
                Logger.LogInformation(e.Data + " ");
            };
            process.BeginErrorReadLine();
            process.WaitForExit();
            var exitCode = process.ExitCode;
            process.Close();

            return exitCode;
        }

        /// <summary>
        /// Runs args with -Command in a visible PowerShell window without capturing output, waits
        /// for exit and returns the exit code.
        /// </summary>
        private int StartShellInWindows(string args, string workingDir)
        {

            var process = new Process();
            process.StartInfo.FileName = QopsConfigurator.PowershellPath;
            process.StartInfo.Arguments = "-Command " + args + " ";
            process.StartInfo.WorkingDirectory = workingDir;
            process.StartInfo.CreateNoWindow = false;
            process.StartInfo.UseShellExecute = false;
            process.Start();
            process.WaitForExit();
            var exitCode = process.ExitCode;
            process.Close();

            return exitCode;
        }

        

       
    }

    
}
