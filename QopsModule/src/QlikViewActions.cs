/*
 * Drives a QlikView Desktop COM instance to turn .qvw documents into a source-folder form and back
 * again. PrepareDocuments opens each matched .qvw and removes its data. It can save a reduced .qv_
 * model next to it, writes every document variable to its own XML file in a "_variables" folder
 * and deletes variable files that were not written. BuildDocuments goes the other way for each
 * "-prj" folder: it saves a new document through QlikView under a "__temp__" name, loads the
 * variables back from the XML files, reloads reduced models and sets a thumbnail, then renames the
 * result to the final .qvw. Release runs a build and copies the non-source files to a target;
 * ShowApps lists matching .qvw files and records the filter. Each batch shares one instance from
 * GetQlik and calls Quit on it at the end.
 */
using QopsModule.Helpers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml;

namespace QopsModule
{
    /// <summary>
    /// QlikView implementation of the module's actions. Every document operation goes through
    /// late-bound dynamic calls on the object that GetQlik returns.
    /// </summary>
    class QlikViewActions : QopsActions
    {
        /// <summary>
        /// Name of the document variable that BuildDocuments points at the reduced model file
        /// during a reload and then sets back to its earlier value.
        /// </summary>
        private static string vModelFilePath = "vModelFilePath";

        public QlikViewActions(QopsCmdlet cmdlet, QopsConfig config, Logger logger)
        {
            this.Cmdlet = cmdlet;
            this.Config = config;
            this.Logger = logger;
        }

        /// <summary>
        /// Recursive walk that threads one list through every call and returns it. Hidden
        /// subdirectories are skipped together with everything below them, but the root's own
        /// attributes are not checked. Files from subdirectories are added before the files
        /// directly in rootPath, so a tree root\a\x.qvw plus root\y.qvw gives [root\a\x.qvw,
        /// root\y.qvw].
        /// </summary>
        public static List<string> GetAllAccessibleFiles(string rootPath, string searchPattern, List<string> alreadyFound = null)
        {
            if (alreadyFound == null)
                alreadyFound = new List<string>();

            var dirInfo = new DirectoryInfo(rootPath);

            var dirs = dirInfo.EnumerateDirectories();
            foreach (var directoryInfo in dirs)
            {
                if ((directoryInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                    alreadyFound = GetAllAccessibleFiles(directoryInfo.FullName, searchPattern, alreadyFound);
            }

            var files = Directory.GetFiles(rootPath, searchPattern);
            foreach (var file in files)
                alreadyFound.Add(file);

            return alreadyFound;
        }

        /// <summary>
        /// For each matching "-prj" folder this produces a .qvw beside it. It returns the "Done"
        /// report only when every folder reached the variable stage, and null otherwise. It also
        /// returns null at once if a document cannot be reopened under its final name.
        /// </summary>
        public override IEnumerable<QopsActionResult> BuildDocuments(bool includeBookmarks,  bool allBookmarks, string RootDir, bool useLocalExtensions, string[] ReduceList, bool reload, bool useBuildDiffs, string[] Filter, bool skipCustomProperties,  Dictionary<string, string> placeholders, bool inplace, bool publish = false, bool removeArtefacts = false, string sortFilters = null,string ownerToSet=null)
        {
            Logger.LogInformation($"Working as: {Environment.UserDomainName}\\{Environment.UserName}");

            // build counter
            int apps = 0;

            // Each filter string is parsed, but only its Name is used for matching below.
            IEnumerable<QlikViewPrepareFilter> filters = Filter.Select(x => QlikViewPrepareFilter.FromString(x));

            // Keeps each directory from GetAllAccessibleDirectories whose full path matches at
            // least one filter name as a case-insensitive wildcard. An empty Filter array
            // therefore selects no folders.
            string[] FilterFlatten = QopsActions.GetAllAccessibleDirectories(RootDir, "-prj", null).Where(x=> filters.Any(f=> ((new WildcardPattern(f.Name, WildcardOptions.IgnoreCase)).IsMatch(x)))).ToArray();
            Logger.LogInformation($"Found prj`s: ");
            for (int i = 0; i < FilterFlatten.Length; i++)
            {
                Logger.LogInformation(FilterFlatten[i]);
            }
            Logger.LogInformation("");

            // One QlikView instance serves the whole loop. It may be swapped for a fresh one when
            // opening a document throws.
            dynamic qv = GetQlik();
            try
            {
                Logger.LogInformation("Disabling dialogs...");
                // A failure here is only logged, and the build continues with dialogs enabled.
                qv.DisableDialogs(true);
            }
            catch (Exception e)
            {
                Logger.LogInformation("Didn't manage to disable dialog...");
                Logger.LogException(e);
            }

            var report = new List<QopsActionResult>();
            for (int i = 0; i < FilterFlatten.Length; i++)
            {
                QlikSenseBaseOutput result = new QlikSenseBaseOutput()
                {
                    Name = FilterFlatten[i]
                };
                DateTime DateStart = DateTime.Now;
                string FlattenedDir = FilterFlatten[i];
                // PowerShell provider-qualified paths lose their provider prefix so that the
                // System.IO calls below accept them.
                if (FlattenedDir.StartsWith("Microsoft.PowerShell.Core\\FileSystem::"))
                {
                    FlattenedDir = FlattenedDir.Replace("Microsoft.PowerShell.Core\\FileSystem::", "");
                }
                // Requires "-prj" to sit at the very end, allowing at most one trailing character.
                // For "C:\apps\Sales-prj" (length 17), "-prj" starts at 13 and 13 > 11 holds. With
                // a trailing separator (length 18), 13 > 12 still holds.
                if (Directory.Exists(FlattenedDir) && FlattenedDir.LastIndexOf("-prj") > FlattenedDir.Length - 6)
                {
                    // Cuts the path at the last "-prj" and appends ".qvw", so "C:\apps\Sales-prj"
                    // becomes "C:\apps\Sales.qvw".
                    string QVWFile = FlattenedDir.Substring(0, FlattenedDir.LastIndexOf("-prj")) + ".qvw";
                    QVWFile = QVWFile.Replace('/', Path.DirectorySeparatorChar);
                    Logger.LogInformation(QVWFile);

                    // Inserts "__temp__" in front of the file name only: "C:\apps\Sales.qvw"
                    // becomes "C:\apps\__temp__Sales.qvw".
                    string QVWFileTemp = QVWFile.Substring(0, QVWFile.LastIndexOf(Path.DirectorySeparatorChar) + 1) + "__temp__" + QVWFile.Substring(QVWFile.LastIndexOf(Path.DirectorySeparatorChar) + 1);



                    // Both the leftover temp file and any existing target are removed, so every
                    // build starts from nothing on disk.
                    if (File.Exists(QVWFileTemp))
                    {
                        File.Delete(QVWFileTemp);
                    }
                    if (File.Exists(QVWFile))
                    {
                        File.Delete(QVWFile);
                    }

                    // A zero-byte file is created and its handle closed at once, so that QlikView
                    // can open that path. A one-second pause follows before the open.
                    File.Create(QVWFileTemp).Close();
                    Thread.Sleep(1000);
                    Logger.LogInformation($"Opening file: {QVWFileTemp}");
                    var doc = default(dynamic);
                    try
                    {
                        // On an exception the current instance is released and a fresh one is
                        // obtained from GetQlik for a single retry. A second failure propagates
                        // out of the method.
                        doc = qv.OpenDocEx(QVWFileTemp, 0, false);
                    }
                    catch (Exception e)
                    {
                        Logger.LogException(e);
                        Marshal.ReleaseComObject(qv);

                        qv = GetQlik();
                        doc = qv.OpenDocEx(QVWFileTemp, 0, false);
                    }
                    Logger.LogInformation("File opened");
                    // The empty placeholder is saved through QlikView under the temp name before
                    // the rename below.
                    doc.SaveAs(QVWFileTemp);
                    doc.CloseDoc();
                    Logger.LogInformation("File saved");

                    //rename after save
                    File.Move(QVWFileTemp, QVWFile);

                    Logger.LogInformation($"Opening file: {QVWFile}");
                    // The document is reopened under its final .qvw name, because the file now
                    // lives there after the rename.
                    doc = qv.OpenDocEx(QVWFile, 0, false);
                    if (doc == null)
                    {
                        Logger.LogError("Cannot open file. Please, check your license.");
                        return null;
                    }

                    // The document is saved back under the temp name and the final-name file is
                    // deleted. From here until the rename at the end of this branch, only the temp
                    // file exists.
                    doc.SaveAs(QVWFileTemp);
                    doc.CloseDoc();
                    Logger.LogInformation("File saved");

                    File.Delete(QVWFile);
                    Logger.LogInformation($"Deleted file: {QVWFile}");

                    Logger.LogInformation("Preparing to work with variables");

                    // The apps counter rises only when the temp file really exists. The final
                    // comparison of apps with the folder count decides between the report and
                    // null.
                    if (File.Exists(QVWFileTemp))
                    {
                        apps++;

                        // RootDir-relative form of the temp path, compared below with the Name of
                        // the active document.
                        string needPathTemp = QVWFileTemp.Replace(RootDir + "\\", "");

                        // Closes active documents one by one until the one named needPathTemp is
                        // on top. If that document is never found, the loop ends with doc null and
                        // the file is opened afresh.
                        while ((doc = qv.ActiveDocument()) != null)
                        {
                            if (doc.Name.Equals(needPathTemp))
                                break;

                            doc.CloseDoc();
                        }

                        if (doc == null)
                        {
                            Logger.LogInformation($"Opening file: {QVWFileTemp}");
                            doc = qv.OpenDocEx(QVWFileTemp, 0, false);
                        }

                        doc.Activate();

                        // Maps the temp path to the variables folder: "C:\apps\__temp__Sales.qvw"
                        // becomes "C:\apps\Sales_variables". Every ".qvw" in the path is replaced,
                        // not only the extension.
                        string variablesPath = QVWFileTemp.Replace("__temp__", "").Replace(".qvw", "_variables");
                        if (!Directory.Exists(variablesPath))
                        {
                            Directory.CreateDirectory(variablesPath);
                        }

                        // Keeps the leading separator, for example "\__temp__Sales.qvw". Here it
                        // is only logged.
                        string FileWithoutPath = QVWFileTemp.Substring(QVWFileTemp.LastIndexOf(Path.DirectorySeparatorChar));
                        string[] variableFiles = Directory.GetFiles(variablesPath, "*");
                        Logger.LogInformation("Current folder is: " + variablesPath + " and document is " + FileWithoutPath);

                        int counter = 1;
                        Dictionary<string, string> xmlFiles = new Dictionary<string, string>();
                        Logger.LogInformation("Searching Variable files in " + variablesPath);
                        int filesCount = variableFiles.Length;
                        foreach (string file in variableFiles)
                        {
                            // A file counts when ".xml" occurs anywhere in its full path after the
                            // first character. The dictionary is used purely as a set of paths.
                            if (file.IndexOf(".xml") > 0)
                            {
                                xmlFiles.Add(file, "");
                                Logger.LogInformation("[" + counter + "/" + filesCount + "] " + file.Replace(variablesPath + "\\", ""));
                                counter++;
                            }
                        }

                        Dictionary<string, string> variables = new Dictionary<string, string>();
                        foreach (string xmlFile in xmlFiles.Keys)
                        {
                            XmlDocument xmldoc = new XmlDocument();
                            // With no resolver, the XmlDocument does not resolve external DTDs or
                            // entities referenced by the loaded file.
                            xmldoc.XmlResolver = null;
                            xmldoc.Load(xmlFile);
                            // Reads each Variable child of the root and takes its first Name and
                            // Content. The first occurrence of a name across all files wins, in
                            // the order GetFiles returned the files. A Variable lacking Name or
                            // Content throws a NullReferenceException.
                            XmlNodeList variableNodes = xmldoc.DocumentElement.SelectNodes("Variable");
                            foreach (XmlNode variableNode in variableNodes)
                            {
                                string name = variableNode.SelectNodes("Name")[0].InnerText;
                                string content = variableNode.SelectNodes("Content")[0].InnerText;
                                if (!variables.ContainsKey(name))
                                {
                                    variables.Add(name, content);
                                }
                            }
                        }

                        Logger.LogInformation(" ");
                        Logger.LogInformation(" ");
                        Logger.LogInformation("Loading variables to application");
                        counter = 1;
                        foreach (string key in variables.Keys)
                        {
                            // Each variable is created, then fetched by name and given its
                            // content. The progress denominator is the count of every file in the
                            // folder, not the number of variables.
                            doc.CreateVariable(key);
                            var variable = doc.Variables(key);
                            variable.SetContent(variables[key], true);
                            Logger.LogInformation($"[{counter}/{filesCount}] Loaded variable {key}");
                            counter++;
                        }

                        // The variables are saved into the temp file and the document is closed
                        // before the optional reduced reload reopens it.
                        doc.SaveAs(QVWFileTemp);
                        doc.CloseDoc();
                        Logger.LogInformation(" ");
                        Logger.LogInformation("Loading variables ended");

                        // "C:\apps\Sales.qvw" gives "C:\apps\Sales-Reduce". The reduced reload
                        // runs only when that folder exists and the final path matches ReduceList.
                        string ReduceDir = QVWFile.Substring(0, QVWFile.LastIndexOf(".qvw")) + "-Reduce";
                        if (Directory.Exists(ReduceDir) && IsDashboard(QVWFile, ReduceList))
                        {
                            Logger.LogInformation("Started building reduced file");
                            string OnlyName = QVWFile.Substring(QVWFile.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                            // Points at the .qv_ model that PrepareDocuments writes, for example
                            // "C:\apps\Sales-Reduce\Sales.qv_".
                            string modelFilePath = ReduceDir + Path.DirectorySeparatorChar + OnlyName.Replace(".qvw", ".qv_");

                            doc = qv.OpenDocEx(QVWFileTemp, 0, false);
                            Logger.LogInformation("Opened document");

                            // When the variable is missing it is created and set to the model path
                            // first. In that case the "previous" content read below is already
                            // that path.
                            var modelVariable = doc.Variables(vModelFilePath);
                            if (modelVariable == null)
                            {
                                Logger.LogInformation("Create vModelFilePath variable");
                                var created = doc.CreateVariable(vModelFilePath);
                                if (!created)
                                {
                                    Logger.LogInformation("Failed creating variable");
                                }
                                modelVariable = doc.Variables(vModelFilePath);
                                modelVariable.SetContent(modelFilePath, true);
                            }

                            Logger.LogInformation("Getting vModelFilePath content");
                            // The current value is kept so that it can be restored after the
                            // reload. This way the saved document holds its original value rather
                            // than the build-time model path.
                            var previousContent = modelVariable.GetRawContent();
                            Logger.LogInformation("Current value of vModelFilePath: " + previousContent);

                            Logger.LogInformation("Setting vModelFilePath content");
                            modelVariable.SetContent(modelFilePath, true);
                            Logger.LogInformation("Current value of vModelFilePath: " + modelVariable.GetRawContent());

                            Logger.LogInformation("Reloading...");
                            doc.DoReload();
                            Logger.LogInformation("Reloaded...");

                            // The variable is fetched again after DoReload, through GetVariable,
                            // before its earlier content is restored.
                            modelVariable = doc.GetVariable(vModelFilePath);
                            modelVariable.SetContent(previousContent, true);
                            Logger.LogInformation("Current value of vModelFilePath: " + modelVariable.GetRawContent());

                            Logger.LogInformation("Saving...");
                            doc.SaveAs(QVWFileTemp);
                            doc.CloseDoc();
                            Logger.LogInformation("Finished building reduced file");
                        }

                        string thumbnailTempPath = "";
                        // This check uses the temp path, while the reduced step above used the
                        // final path. The ReduceList patterns are matched against those different
                        // strings.
                        if (IsDashboard(QVWFileTemp, ReduceList))
                        {
                            Logger.LogInformation($"Opening document: {QVWFileTemp}");
                            doc = qv.OpenDocEx(QVWFileTemp, 0, false);
                            doc.Activate();

                            // Goes two directory levels up from the document and appends
                            // "_IMG/Thumbnail.png". For "C:\apps\Sales\__temp__Sales.qvw", the cut
                            // at index 13 leaves "C:\apps\Sale", whose last separator is at 7,
                            // giving "C:\apps\_IMG/Thumbnail.png".
                            string thumbnailPath = QVWFileTemp.Substring(0, QVWFileTemp.Substring(0, QVWFileTemp.LastIndexOf(Path.DirectorySeparatorChar) - 1).LastIndexOf(Path.DirectorySeparatorChar) + 1) + "_IMG/Thumbnail.png";
                            Logger.LogInformation($"Checking file {thumbnailPath}");

                            bool thumbnailExists = false;
                            try
                            {
                                // Any exception from the existence check is swallowed, and the
                                // thumbnail is then treated as absent.
                                thumbnailExists = File.Exists(thumbnailPath);
                            }
                            catch (Exception)
                            {
                            }

                            if (thumbnailExists)
                            {
                                Logger.LogInformation($"Thumbnail.png exists under the path {thumbnailPath}");

                                // ThumbnailSettings.Type is set to 0 and applied first. After the
                                // image is copied it is set to 2 with ImagePath pointing at the
                                // copy, and applied again.
                                var properties = doc.GetProperties();
                                var thumbnailSettings = properties.ThumbnailSettings;
                                thumbnailSettings.Type = 0;
                                doc.SetProperties(properties);

                                // The image is copied into the temp folder, overwriting any
                                // earlier Thumbnail.png there. That copy is deleted once the
                                // document is saved.
                                string tempDir = GetEnvironmentTemp();
                                if (!Directory.Exists(tempDir))
                                {
                                    Directory.CreateDirectory(tempDir);
                                }
                                thumbnailTempPath = Path.Combine(tempDir, "Thumbnail.png");
                                File.Copy(thumbnailPath, thumbnailTempPath, true);

                                thumbnailSettings.Type = 2;
                                thumbnailSettings.ImagePath = thumbnailTempPath;
                                doc.SetProperties(properties);

                                var newProperties = doc.GetProperties();
                                Logger.LogInformation("Current image is " + newProperties.ThumbnailSettings.ImagePath);
                            }

                            Logger.LogInformation("Saving document...");
                            doc.SaveAs(QVWFileTemp);
                            doc.CloseDoc();
                        }

                        if (File.Exists(QVWFileTemp.Replace("__temp__", "")))
                        {
                            File.Delete(QVWFileTemp);
                        }
                        if (IsDashboard(QVWFileTemp, ReduceList) && File.Exists(thumbnailTempPath))
                        {
                            File.Delete(thumbnailTempPath);
                        }
                        // Clears the final path so that the move below can take that name.
                        if (File.Exists(QVWFile))
                        {
                            File.Delete(QVWFile);
                        }

                        Logger.LogInformation($"Renaming {QVWFileTemp} into {QVWFile}");
                        // Only now does the built document appear under its final name.
                        File.Move(QVWFileTemp, QVWFile);

                        var projectParentDir = new DirectoryInfo(FlattenedDir.Substring(0, FlattenedDir.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                        // Deletes "*__temp__*.log" files in the folder that holds the "-prj"
                        // folder, which the temp document name can leave behind.
                        foreach (var tempLog in projectParentDir.EnumerateFiles("*__temp__*.log"))
                        {
                            tempLog.Delete();
                        }
                    }
                    else
                    {
                        Logger.LogError($"Error while creating: file is not created: {QVWFileTemp}");
                    }
                }
                else
                {
                    Logger.LogError($"Path {FlattenedDir} is invalid");
                }

                // The "Done" entry is added for every folder, including folders rejected as
                // invalid paths. The success test relies on apps instead.
                var elapsed = DateTime.Now - DateStart;

                Logger.LogInformation($"Processed {i + 1} docs of {FilterFlatten.Length} in {elapsed.TotalSeconds}s");

                report.Add(result.GetActionResult("Done"));
            }

            try
            {
                // Quit may fail once the COM server has disconnected, so any exception is ignored.
                qv.Quit();
            }
            catch
            {
                //also ignore exceptions due to disconnect
            }
            Logger.LogInformation("Finished processing");

            // Returns the report only when every selected folder reached the variable stage, and
            // null otherwise. With no folders selected, 0 == 0 returns an empty report.
            if (apps == FilterFlatten.Length)
            {
                return report;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Creates the QlikView automation object and checks the process behind it. If that process
        /// started more than a minute ago or already has an active document, it revokes the class
        /// objects and calls itself again. This repeats, without a retry limit, until a young
        /// process with no open document is returned.
        /// </summary>
        public object GetQlik()
        {
            string qvProgId = "QlikTech.QlikView";
            // Without COM (Type.GetTypeFromProgID gives null) the type carrying that ProgId among
            // the loaded assemblies is taken, as the QlikView Desktop stand-in.
            var qvProgType = Type.GetTypeFromProgID(qvProgId) ?? AppDomain.CurrentDomain.GetAssemblies().Where(x => !x.IsDynamic)
                .SelectMany(x => x.GetExportedTypes()).FirstOrDefault(x => x.GetCustomAttribute<ProgIdAttribute>()?.Value == qvProgId);
            // Activator.CreateInstance throws if neither lookup found a type, because qvProgType
            // is then null.
            var qvObj = Activator.CreateInstance(qvProgType);

            // Process.GetProcessById throws when no process with the id reported by the object is
            // running.
            int maybeAliveProcessId = ((dynamic)qvObj).GetProcessId();
            var qvProc = Process.GetProcessById(maybeAliveProcessId);
            var minusOneMinute = DateTime.Now.AddMinutes(-1);
            // Example: a process that started two minutes ago fails the age test and is discarded
            // even when no document is open.
            bool isDeadHandler = (qvProc.StartTime <= minusOneMinute) || (( (dynamic)qvObj).ActiveDocument() != null);
            if (isDeadHandler)
            {
                //this could happen after deleting a document and saving - means that the qvw object is dead
                ((dynamic)qvObj).RevokeClassObjects();
                return GetQlik();
            }

            //hide the QlikView window unless QOps-ShowQlik is set
            if(Environment.GetEnvironmentVariable("QOps-ShowQlik", EnvironmentVariableTarget.Process)?.ToLower() != "true")
            {
            // The environment variable is compared case-insensitively. When it is unset or holds
            // any value other than "true", the main window is repositioned with these flags.
            Helpers.WindowMover.SetWindowPos(qvProc.MainWindowHandle, 0, 0, 0, 0, 0, 0x0002 | 0x0004 | 0x0010 | 0x0080);
            }
         
            return qvObj;
        }


        /// <summary>
        /// True when any pattern matches the full path as a case-insensitive wildcard. An empty
        /// filter array gives false.
        /// </summary>
        public bool IsDashboard(string path, string[] filter)
        {
            return filter.Any(f => new WildcardPattern(f, WildcardOptions.IgnoreCase).IsMatch(path));
        }

        /// <summary>
        /// Splits each matching .qvw into source form. The original file is restored from a copy at
        /// the end, so its content is unchanged. Returns the report only when every file reached
        /// the variable stage, and null otherwise.
        /// </summary>
        public override IEnumerable<QopsActionResult> PrepareDocuments(bool includeBookmarks, string RootDir, bool maintainExtensions, string[] ReduceList, bool allBookmarks, string[] Filter, bool allSheets, bool allVariables, bool noData, bool skipCustomProperties, string sortFilters=null)
        {

            Logger.LogInformation($"Working as: {Environment.UserDomainName}\\{Environment.UserName}");

            // build counter
            int apps = 0;

            Logger.LogInformation("Found qvws:");


            IEnumerable<QlikViewPrepareFilter> filters = Filter.Select(x => QlikViewPrepareFilter.FromString(x));
            // Recursively collects every .qvw under RootDir that matches at least one filter name.
            string[] qvwFiles = Directory.GetFiles(RootDir, "*.qvw", SearchOption.AllDirectories).Where(x=>filters.FirstOrDefault(f=> new WildcardPattern(f.Name, WildcardOptions.IgnoreCase).IsMatch(x))!=null).ToArray();
         
            for (var i = 0; i < qvwFiles.Length; i++)
            {
                Logger.LogInformation(qvwFiles[i]);
            }


            // One instance serves all files. It is replaced when opening a document throws.
            dynamic qv = GetQlik();

            var report = new List<QopsActionResult>();
            for (var i = 0; i < qvwFiles.Length; i++)
            {
                QlikSenseBaseOutput result = new QlikSenseBaseOutput()
                {
                    Name = qvwFiles[i]
                };
                DateTime DateStart = DateTime.Now;
                string FlattenedFile = qvwFiles[i];
                if (FlattenedFile.StartsWith("Microsoft.PowerShell.Core\\FileSystem::"))
                {
                    FlattenedFile = FlattenedFile.Replace("Microsoft.PowerShell.Core\\FileSystem::", "");
                }
                if (File.Exists(FlattenedFile))
                {
                    // Takes an untouched copy before the data is removed: "C:\apps\Sales.qvw"
                    // gives "C:\apps\Sales__temp__.qvw". The copy is moved back over the original
                    // at the end.
                    string QVWFileTemp = FlattenedFile.Replace(".qvw", "__temp__.qvw");
                    if (File.Exists(QVWFileTemp))
                    {
                        File.Delete(QVWFileTemp);
                    }
                    File.Copy(FlattenedFile, QVWFileTemp);

                    // "C:\apps\Sales.qvw" gives "C:\apps\Sales-prj". The folder is deleted
                    // recursively and recreated empty on every run.
                    string WorkingDir = FlattenedFile.Substring(0, FlattenedFile.LastIndexOf(".qvw")) + "-prj";

                    Logger.LogInformation($"Create: {WorkingDir}");
                    //create folder
                    if (Directory.Exists(WorkingDir))
                    {
                        Directory.Delete(WorkingDir, true);
                    }

                    Directory.CreateDirectory(WorkingDir);


                    // open the document
                    var doc = default(dynamic);
                    try
                    {
                        // On an exception the instance is released and replaced, with one retry. A
                        // second failure propagates.
                        doc = qv.OpenDocEx(FlattenedFile, 0, false);
                    }
                    catch
                    {
                        Marshal.ReleaseComObject(qv);

                        qv = GetQlik();
                        doc = qv.OpenDocEx(FlattenedFile, 0, false);
                    }

                    // A null document skips the file entirely. It adds no report entry and no
                    // timing line, and because apps is not incremented the method returns null.
                    if (doc == null)
                    {
                        Logger.LogError($"Cannot open document: {FlattenedFile}");
                        continue;

                    }
                    try
                    {
                        // Errors while disabling the web view are ignored.
                        qv.DisableWebView(true);
                    }
                    catch
                    {
                        //do nothing
                    }
                    // Data is removed and the result is saved over the original path. The
                    // untouched copy survives only as the temp file.
                    doc.RemoveAllData();
                    doc.SaveAs(FlattenedFile);

                    if (IsDashboard(FlattenedFile, ReduceList))
                    {
                        Logger.LogInformation("Started creating reduced file");
                        // The data-less document is saved into "-Reduce" and then renamed to .qv_.
                        // That is the model path BuildDocuments assigns to vModelFilePath.
                        string ReduceDir = FlattenedFile.Substring(0, FlattenedFile.LastIndexOf(".qvw")) + "-Reduce";
                        if (!Directory.Exists(ReduceDir))
                        {
                            Directory.CreateDirectory(ReduceDir);
                        }
                        FlattenedFile = FlattenedFile.Replace('/', Path.DirectorySeparatorChar);
                        string OnlyName = FlattenedFile.Substring(FlattenedFile.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                        string RedFile = ReduceDir + "/" + OnlyName;

                        doc.SaveAs(RedFile);

                        // "C:\apps\Sales-Reduce/Sales.qvw" becomes
                        // "C:\apps\Sales-Reduce/Sales.qv_". An existing .qv_ is deleted first so
                        // that File.Move succeeds.
                        string QVDPath = RedFile.Replace("/" + OnlyName, "/" + OnlyName.Replace(".qvw", ".qv_"));
                        if (File.Exists(QVDPath))
                        {
                            File.Delete(QVDPath);
                        }

                        File.Move(RedFile, QVDPath);
                        Logger.LogInformation("Finished creating reduced file");
                    }


                    Logger.LogInformation("Preparing to work with variables");

                    // Continues only if files have appeared in the "-prj" folder, which was
                    // emptied above, since it was recreated. Otherwise an error is logged and the
                    // temp copy stays beside the stripped original.
                    if (Directory.GetFiles(WorkingDir, "*", SearchOption.AllDirectories).Length > 0)
                    {
                        //building counter
                        apps++;

                        doc.Activate();

                        // Keeps the leading separator, which is used below to build each XML path
                        // inside the variables folder.
                        string FileWithoutPath = FlattenedFile.Substring(FlattenedFile.LastIndexOf(Path.DirectorySeparatorChar));

                        if (!Directory.Exists(FlattenedFile.Replace(".qvw", "_variables")))
                        {
                            Directory.CreateDirectory(FlattenedFile.Replace(".qvw", "_variables"));
                        }
                        Dictionary<string, object> UsedVariablesFiles = new Dictionary<string, object>();
                        var variableDescriptions = doc.GetVariableDescriptions();
                        if (variableDescriptions == null)
                        {
                            Logger.LogError($"Vars is null");
                        }
                        Dictionary<string, string> variableContents = new Dictionary<string, string>();
                        int variableCounter = 0;
                        int VarsCount = 0;
                        try
                        {
                            // A TargetInvocationException from the late-bound Count is unwrapped,
                            // so that its inner exception reaches the caller.
                            VarsCount = (int)variableDescriptions.Count;
                        }
                        catch (TargetInvocationException ex)
                        {
                            throw ex.InnerException;
                        }

                        Logger.LogInformation("");
                        Logger.LogInformation("Searching for variables");
                        Logger.LogInformation(VarsCount);
                        for (variableCounter = 0; variableCounter < VarsCount; variableCounter++)
                        {
                            // Reads each variable's name and raw content. When a name repeats,
                            // only its first content is kept.
                            var variableDescription = variableDescriptions.Item(variableCounter);
                            var variable = doc.Variables(variableDescription.Name);
                            string currentName = (string)variableDescription.Name;
                            string content = (string)variable.GetRawContent();

                            if (!(variableContents.ContainsKey(currentName)))
                            {
                                variableContents.Add(currentName, content);
                            }
                            Logger.LogInformation($"[{variableCounter + 1}/{VarsCount}] Found variable {currentName}");
                        }

                        Logger.LogInformation("");
                        Logger.LogInformation("Saving variables");
                        variableCounter = 0;
                        foreach (string key in variableContents.Keys)
                        {
                            // Each variable becomes its own file in the shape
                            // <Variables><Variable><Name/><Content/></Variable></Variables>, which
                            // is the layout BuildDocuments reads back.
                            XmlDocument xmldoc = new XmlDocument();
                            var xmlMainElement = xmldoc.AppendChild(xmldoc.CreateElement("Variables"));
                            string value = variableContents[key];

                            var XmlVariablesNode = xmlMainElement.AppendChild(xmldoc.CreateElement("Variable"));
                            var XmlVariableName = XmlVariablesNode.AppendChild(xmldoc.CreateElement("Name"));
                            var XmlVariableValue = xmldoc.CreateTextNode(key);
                            XmlVariableName.AppendChild(XmlVariableValue);

                            XmlVariableName = XmlVariablesNode.AppendChild(xmldoc.CreateElement("Content"));
                            XmlVariableValue = xmldoc.CreateTextNode(value);
                            XmlVariableName.AppendChild(XmlVariableValue);

                            // With variable vX this gives "C:\apps\Sales_variables" +
                            // "\Sales_vX.xml".
                            string xmlVariablePath = FlattenedFile.Replace(".qvw", "_variables") + FileWithoutPath.Replace(".qvw", "_" + key + ".xml");

                            // An existing file is rewritten only when its serialized XML differs,
                            // so unchanged variables leave their files untouched.
                            if (File.Exists(xmlVariablePath))
                            {
                                var newXml = xmldoc.InnerXml;

                                XmlDocument existingXmlDoc = new XmlDocument();
                                existingXmlDoc.XmlResolver = null;
                                existingXmlDoc.Load(xmlVariablePath);
                                var existingXml = existingXmlDoc.InnerXml;
                                if (!newXml.Equals(existingXml))
                                {
                                    //if there is a difference then save it
                                    xmldoc.Save(xmlVariablePath);
                                }
                            }
                            else
                            {
                                xmldoc.Save(xmlVariablePath);
                            }

                            Logger.LogInformation($"[{variableCounter + 1}/{VarsCount}] Processed variable: {key}");

                            // Records every path written or confirmed in this run. The sweep below
                            // keeps exactly these paths.
                            if (!UsedVariablesFiles.ContainsKey(xmlVariablePath))
                            {
                                UsedVariablesFiles.Add(xmlVariablePath, "");
                            }

                            variableCounter++;
                        }

                        Logger.LogInformation("");

                        Logger.LogInformation("Folder with xml " + FlattenedFile.Replace(".qvw", "_variables"));
                        string[] variableFolderFiles = Directory.GetFiles(FlattenedFile.Replace(".qvw", "_variables"), "*");

                        Logger.LogInformation("");
                        Logger.LogInformation("Starting searching deleted vars in");

                        Dictionary<string, string> existingVariableFiles = new Dictionary<string, string>();

                        // Every file in the variables folder, whatever its extension, is checked.
                        // A file is deleted unless it matches a path recorded above, compared
                        // case-insensitively.
                        foreach (string s in variableFolderFiles)
                        {
                            existingVariableFiles.Add(s, "");
                        }

                        int deletedVarsCounter = 1;
                        int deletedVarsCount = variableFolderFiles.Length;

                        foreach (string key in existingVariableFiles.Keys)
                        {
                            bool deleted = true; //true - var with this name does not exist

                            Logger.LogInformation($"[{deletedVarsCounter}/{deletedVarsCount}] Checking file {key.Substring(key.LastIndexOf('\\') + 1)}");

                            foreach (string s in UsedVariablesFiles.Keys)
                            {
                                if (key.ToUpper().Equals(s.ToUpper()))
                                {
                                    deleted = false;
                                    break;
                                }
                            }

                            if (deleted)
                            {
                                File.Delete(key);
                            }

                            deletedVarsCounter++;
                        }

                        Logger.LogInformation("Finished searching deleted vars");
                        // The document is closed, and the stripped original is replaced by the
                        // copy taken at the start.
                        doc.CloseDoc();

                        File.Delete(FlattenedFile);
                        File.Move(QVWFileTemp, FlattenedFile);
                    }
                    else
                    {
                        Logger.LogError($"Error while processing: prj floder is empty for file  {FlattenedFile}");
                    }

                    Logger.LogInformation($"Finished with doc: {FlattenedFile}");
                }
                else
                {
                    Logger.LogError($"Path {FlattenedFile} is invalid");
                }

                var elapsed = DateTime.Now - DateStart;
                Logger.LogInformation($"Processed {i + 1} docs of {qvwFiles.Length} in {elapsed.TotalSeconds}s");

                report.Add(result.GetActionResult("Done"));
            }

            try
            {
                qv.Quit();
            }
            catch
            {
                //also ignore exceptions due to disconnect
            }
            Logger.LogInformation("Finished processing files");

            // Same rule as BuildDocuments: the report is returned only when every selected file
            // reached the variable stage.
            if (apps == qvwFiles.Length)
            {
                return report;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds every matched folder first. The artefacts are then copied even when the build
        /// result is null, and that result is returned as is.
        /// </summary>
        public override IEnumerable<QopsActionResult> Release(string rootDir, string target, string[] reduceList, string[] filter, bool skipCustomProperties, Dictionary<string, string> placeholders,bool inplace,bool removeArtefacts=false,string sortFilter=null)
        {
            //we must finish building all docs
            var report = BuildDocuments(true, true, rootDir, false, reduceList, false, false, filter, skipCustomProperties, placeholders,false,false,false,null,null);

            //copy only artefacts into target
            if (!Directory.Exists(target))
                Directory.CreateDirectory(target);

            // Excludes the source form: "-prj", "_variables" and "-Reduce" folders with their
            // contents, git files, and .xml, .vbs and .log files. The bracket set matches either
            // path separator.
            string[] excludeFiles = new string[] { "*-prj", "*-prj[\\/]*", "*_variables", "*_variables\\*", "*-Reduce", "*-Reduce[\\/]*", "*.git*", "*.xml", "*.vbs", "*.log" };

            // Files and directories are filtered with the same case-insensitive wildcard patterns
            // against their full paths.
            string[] files = Directory.GetFiles(rootDir, "*", SearchOption.AllDirectories).Where(x => !excludeFiles.Any(f => (new WildcardPattern(f, WildcardOptions.IgnoreCase)).IsMatch(x))).ToArray();
            string[] dirs = GetAllAccessibleDirectories(rootDir,"",null).Where(x => !excludeFiles.Any(f => (new WildcardPattern(f, WildcardOptions.IgnoreCase)).IsMatch(x))).ToArray();

            //copy dirs
            foreach (string dir in dirs)
            {
                // The target path is target plus the path with rootDir removed. With rootDir
                // "C:\src" and target "D:\out", "C:\src\a" becomes "D:\out\a". Directories are
                // created before the files so that each File.Copy has its folder.
                string targetDir = target + dir.Replace(rootDir, "");
                if (!Directory.Exists(targetDir))
                    Directory.CreateDirectory(targetDir);
            }

            Logger.LogInformation($"Moving files:");
            foreach (string file in files)
            {
                Logger.LogInformation($"{file}");
                // Existing files in the target are overwritten.
                File.Copy(file, target + file.Replace(rootDir, ""), true);
            }

            return report;
        }
        public override IEnumerable<QopsActionResult> Reload(string rootDir, string Name, string ServiceUrl, bool detached, Dictionary<string, string> placeholders, bool wait, bool showLogs, int tail,string sortFilters=null)
        {
            // Reload asks the service at ServiceUrl to run the named task and blocks until that
            // call completes. Detached, wait and log options are not used, and null is always
            // returned.
            var helper = new Helpers.QmsApiHelper(Logger)
            {
                ServiceUrl = ServiceUrl
            };

            helper.ReloadTaskAsync(Name).GetAwaiter().GetResult(); //reload != building, different logic
            return null;
        }

        /// <summary>
        /// Lists the .qvw files under RootDir that match any filter, stores the filter text, and
        /// returns one entry per file.
        /// </summary>
        public override List<Helpers.IAppInfo> ShowApps(string RootDir, string[] filters)
        {
            //only qlikview docs actually makes sense
            Logger.LogInformation($"Available apps:");

            IEnumerable<QlikViewPrepareFilter> parsedFilters = filters.Select(x => QlikViewPrepareFilter.FromString(x));
            Logger.LogInformation("Applied filters: ");

            foreach (var filter in parsedFilters)
            {
                Logger.LogInformation(filter);
            }

            Logger.LogInformation("");
            // Files inside hidden folders are never listed, because GetAllAccessibleFiles skips
            // those folders.
            var apps = GetAllAccessibleFiles(RootDir, "*.qvw");
            var appsFiltered = apps.Where(x=>parsedFilters.Any(f => new WildcardPattern(f.Name, WildcardOptions.IgnoreCase).IsMatch(x)));

            foreach (var app in appsFiltered)
            {
                Logger.LogDebug(app);
            }

            var configurator = new QopsConfigurator(this.Cmdlet, this.Logger);
            var config = configurator.GetConfigOrConfigure(true,false);

            // When every parsed filter is empty, "*" is recorded. Otherwise the filters' string
            // forms are joined with ";".
            if (parsedFilters.All(x => x.IsEmpty))
            {
                config.Filter = "*";
            }
            else
            {
                config.Filter = string.Join(";", parsedFilters);
            }
         
            QopsModuleCommands.QopsGetApps.SavedApps = config.Filter;

            var result = appsFiltered.Select(x =>
            {
                var appInfo = new ViewAppInfo();

                // The name is the file name up to its first dot, so "Sales.v2.qvw" gives "Sales".
                appInfo.Name = Path.GetFileName(x).Split('.')[0];
                appInfo.Path = x;

                return appInfo;
            }).ToList();

            return result.Select(x => (IAppInfo)x).ToList();
        }
        private string GetEnvironmentTemp()
        {
            var tempPath = Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.Process);

            if (!String.IsNullOrEmpty(tempPath))
                return tempPath;

            tempPath = Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.User);

            if (!String.IsNullOrEmpty(tempPath))
                return tempPath;

            tempPath = Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.Machine);

            if (!String.IsNullOrEmpty(tempPath))
                return tempPath;

            return @"C://Temp";
        }
    }
}
