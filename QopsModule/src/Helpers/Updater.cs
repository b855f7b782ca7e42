/*
 * Keeps the module and its helper update tool current from a GitHub-hosted repository. DailyUpdate
 * runs at most once per local calendar day. It keeps its stamp in a user environment variable on
 * Windows or in ~/qopsconfig elsewhere, and skips updating when a .noautoupdate marker exists
 * there. Each update compares a server version file with the local version and lists the folder
 * through the contents API. It then downloads every file into a TempPath subfolder, checking each
 * with a git blob SHA-1. Finally it either moves the tool's files itself or launches the tool with
 * a JSON list of folder moves. The static Logger must be set first, since failures are logged
 * through it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace QopsModule.Helpers
{
    using System;
    public static class StringExtensions
    {
        /// <summary>
        /// Path.Combine with the receiver first, e.g. "/home/u".Cd("qopsconfig") gives
        /// "/home/u/qopsconfig"; a rooted argument replaces the receiver.
        /// </summary>
        public static string Cd(this string value, string path)
        {
            return System.IO.Path.Combine(value, path);
        }

        /// <summary>
        /// Rewrites a media URL into the target mode's form, e.g.
        /// "/api/v1/apps/_self/media/files/logo.png" becomes "/appcontent/_self/logo.png" for
        /// QlikSense. Other modes return the input unchanged.
        /// </summary>
        public static string ChangeThumbnail(this string value, QopsMode mode)
        {
            if (mode == QopsMode.QlikSense)
            {
                return value.Replace("/api/v1/apps/_self/media/files/", "/appcontent/_self/");
            }
            else if (mode == QopsMode.QlikSaaS)
            {
                return value.Replace("/appcontent/_self/", "/api/v1/apps/_self/media/files/");
            }

            return value;
        }

        /// <summary>
        /// PowerShell wildcard match, case-insensitive by default, that must cover the whole
        /// string, e.g. "SalesReport" matches "sales*".
        /// </summary>
        public static bool IsMatch(this string value, string pattern, System.Management.Automation.WildcardOptions options = System.Management.Automation.WildcardOptions.IgnoreCase)
        {
            var wildcardPattern = new System.Management.Automation.WildcardPattern(pattern, options);
            return wildcardPattern.IsMatch(value);
        }

        /// <summary>
        /// Regex.IsMatch is unanchored, so the pattern may match anywhere unless it uses ^ and $.
        /// </summary>
        public static bool IsRegexMatch(this string value, string pattern)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(value, pattern);
        }

        /// <summary>
        /// Doubled separators are replaced first so each run becomes one underscore, e.g. "a//b\c"
        /// gives "a_b_c".
        /// </summary>
        public static string ReplaceSlash(this string value)
        {
            return value.Replace("\\\\", "_").Replace("\\", "_").Replace("//", "_").Replace("/", "_");
        }
    }

    public class Updater
    {
        /// <summary>
        /// One entry of the repository's contents listing.
        /// </summary>
        public class FileInfo
        {
            /// <summary>
            /// Maps the name, type and sha fields of a listing entry. Only entries of type "file"
            /// are downloaded, and Sha is compared with CalculateSHA1's result.
            /// </summary>
            [JsonProperty("name")]
            public string Filename { get; set; }
            [JsonProperty("type")]
            public string Type { get; set; }
            [JsonProperty("sha")]
            public string Sha { get; set; }
        }

        /// <summary>
        /// A downloaded module folder and where the update tool moves it.
        /// </summary>
        public class MoveInfo
        {
            /// <summary>
            /// Temp folder of the downloaded module: TempPath plus the module name.
            /// </summary>
            public string From { get; set; }
            /// <summary>
            /// Install folder: a PowerShell Modules path for QOpsModule, otherwise the QOpsProxy
            /// service path.
            /// </summary>
            public string To { get; set; }
        }

        /// <summary>
        /// Name of the user-scope variable that holds the last-update stamp on Windows.
        /// </summary>
        private const string LastUpdateEnvVariable = "QopsLastDailyUpdate";

        /// <summary>
        /// Base address of the raw files; the environment variable QopsUpdateRawUrl replaces the
        /// public host (e.g. with the stand-in stubs/UpdateServer).
        /// </summary>
        private static string RawBaseUrl => Environment.GetEnvironmentVariable("QopsUpdateRawUrl") ?? "https://raw.githubusercontent.com";

        /// <summary>
        /// Base address of the contents listing; the environment variable QopsUpdateApiUrl replaces
        /// the public host.
        /// </summary>
        private static string ApiBaseUrl => Environment.GetEnvironmentVariable("QopsUpdateApiUrl") ?? "https://api.github.com";

        /// <summary>
        /// Shared download root; GetFiles empties a per-module subfolder below it before each
        /// download.
        /// </summary>
        public static string TempPath { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QopsTemp/");

        /// <summary>
        /// Folder of the executing assembly, taken from its CodeBase URI with escapes such as %20
        /// decoded.
        /// </summary>
        public static string AssemblyDirectory
        {
            get
            {
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;
                UriBuilder uri = new UriBuilder(codeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return System.IO.Path.GetDirectoryName(path);
            }
        }

        public static Logger Logger { get; set; }

        /// <summary>
        /// The qopsconfig folder in the user's profile. It holds the .noautoupdate marker and,
        /// outside Windows, LastUpdate.txt.
        /// </summary>
        public static string ConfigDirPath
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile).Cd("qopsconfig");
            }
        }

        /// <summary>
        /// Leaves an empty folder: an existing one is deleted with all its contents and recreated,
        /// so files from an earlier download cannot mix in. Failures are only logged at debug level
        /// and surface later when files are written.
        /// </summary>
        public static void CreateOrCleanDirectory(string dirPath)
        {
            try
            {
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
                else
                {
                    Directory.Delete(dirPath, true);
                    Directory.CreateDirectory(dirPath);
                }
            }
            catch (Exception ex)
            {
                Logger.LogDebug(ex);
            }
        }
        

        /// <summary>
        /// Returns the stored file-time text. An unset Windows variable gives null and a missing
        /// file gives "", and DailyUpdate's TryParse treats both as never updated.
        /// </summary>
        private static string GetLastUpdate()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return Environment.GetEnvironmentVariable(LastUpdateEnvVariable, EnvironmentVariableTarget.User);
            }
            else
            {
                string path = ConfigDirPath.Cd("LastUpdate.txt");
                if (File.Exists(path))
                {
                    return File.ReadAllText(path);
                }
            }

            return "";
        }

        /// <summary>
        /// Stores the current local time as a Windows file time in decimal (100-ns ticks since 1601
        /// UTC). It writes to the user-scope variable on Windows, or to LastUpdate.txt elsewhere
        /// after creating the config folder.
        /// </summary>
        public static void SetLastUpdate()
        {
            DateTime value = DateTime.Now;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Environment.SetEnvironmentVariable(LastUpdateEnvVariable, value.ToFileTime().ToString(), EnvironmentVariableTarget.User);
            }
            else
            {
                if (!Directory.Exists(ConfigDirPath))
                {
                    Directory.CreateDirectory(ConfigDirPath);
                }
                string path = ConfigDirPath.Cd("LastUpdate.txt");
                File.WriteAllText(path, value.ToFileTime().ToString());
            }
        }

        /// <summary>
        /// Checks last daily update 
        /// </summary>
        public static void DailyUpdate()
        {
            // Only reading and parsing the stamp is guarded here; an exception is logged and ends
            // the check without updating.
            try
            {
                DateTime now = DateTime.Now;
                string lastUpdate = GetLastUpdate();
                // Default for a missing or unparsable stamp; it never equals today, so the update
                // proceeds.
                DateTime lastUpdateDate = new DateTime(1900, 1, 1);
                if (long.TryParse(lastUpdate, out long fileTime))
                {
                    lastUpdateDate = DateTime.FromFileTime(fileTime);
                }

                // Compares calendar dates in local time, not a 24-hour interval: a stamp at 23:59
                // still allows a run at 00:01 the next day.
                if (lastUpdateDate.Year == now.Year && lastUpdateDate.Month == now.Month && lastUpdateDate.Day == now.Day)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return;
            }

            // The stamp is written before the opt-out check and before updating. A day with the
            // marker present, or with a failed update, is therefore not retried until the next
            // day.
            SetLastUpdate();
            if (File.Exists(ConfigDirPath.Cd(".noautoupdate")))
            {
                return;
            }

            // The update tool is refreshed first because UpdateModules launches it to move the
            // module folders.
            UpdateUpdateTool();
            UpdateModules(GetModulesWithVersions());
        }

        /// <summary>
        /// Makes architecture string.<br/>
        /// Windows x64-net7.0 <br/>
        /// Ubuntu 22.04 x64<br/>
        /// AltLinux 10 x64
        /// </summary>
        /// <returns></returns>
        public static string GetArchitectureString()
        {
            // Selects the repository folder. The .NET Standard build uses "x64" on any OS;
            // otherwise Windows uses "x64-net7.0" and Unix "linux-x64", and other platforms throw.
            if (QopsConfigurator.IsNetStandard)
            {
                return "x64";
            }

            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return "x64-net7.0";
            }
            else if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                return "linux-x64";
            }
            else
            {
                throw new PlatformNotSupportedException("Not supported platform");
            }
        }

        /// <summary>
        /// Downloads all files from repository
        /// </summary>
        /// <param name="files">List that contains info about files from repository</param>
        /// <param name="moduleName">Module name</param>
        /// <param name="architectureString"></param>
        /// <param name="beta"></param>
        /// <returns></returns>
        public static async Task GetFiles(List<FileInfo> files, string moduleName, string architectureString, bool beta)
        {
            // Downloads into TempPath/<module>, emptied first so only this listing's files remain.
            string tempModulePath = Path.Combine(TempPath, moduleName);
            CreateOrCleanDirectory(tempModulePath);
            int maxRetries = 3;
            string branch = beta ? "staging" : "main";
            int counter = 1;

            foreach (var file in files)
            {
                // Progress is computed before counter is incremented, so 4 entries show 25, 50, 75
                // and 100. Every listing entry counts, including skipped ones.
                int progress = (int)((((double)counter) / ((double)files.Count)) * 100);
                Console.Write($"\rProgress: {progress}%");
                counter++;
                // Each entry gets up to three attempts with no delay between them.
                for (int i = 1; i <= maxRetries; i++)
                {
                    // Directories and the module's .version file are not downloaded; for them the
                    // retry loop runs without doing anything.
                    if (file.Type == "file" && file.Filename != $"{moduleName}.version")
                    {
                        try
                        {
                            string url = $"{RawBaseUrl}/example-org/modules/{branch}/{architectureString}/{moduleName}/{file.Filename}";
                            HttpClient httpClient = new HttpClient();
                            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, url);
                            request.Headers.Add("Accept", "application/vnd.github+json");
                            HttpResponseMessage response = await httpClient.SendAsync(request);
                            var bytes = await response.Content.ReadAsByteArrayAsync();
                            string path = tempModulePath + "/" + file.Filename;
                            Logger.LogDebug(path);
                            Logger.LogDebug(response.StatusCode);
                            // The body is written even on an error status; a later attempt
                            // overwrites it.
                            File.WriteAllBytes(path, bytes);
                            string sha = CalculateSHA1(path);
                            // Success needs both a 2xx status and a git blob hash of the written
                            // file equal to the listing's sha.
                            if (response.IsSuccessStatusCode && sha.Equals(file.Sha))
                            {
                                break;
                            }
                            else if (i == maxRetries)
                            {
                                // On the last attempt a mismatch throws, so the catch below cleans
                                // up.
                                throw new Exception();
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.LogDebug(ex);
                            if (i == maxRetries)
                            {
                                // The whole temp folder is removed so no partial download is moved
                                // later. The generic error replaces the original exception, which
                                // is only logged at debug level.
                                Directory.Delete(tempModulePath, true);
                                throw new Exception($"Cant download module {moduleName}. Please try again later.");
                            }
                        }
                    }
                }
            }
            Console.WriteLine("\nDownload completed.");
        }

        /// <summary>
        /// Gets version of server files, which located in {module}.version
        /// </summary>
        /// <param name="module">Module name</param>
        /// <param name="architectureString"></param>
        /// <param name="beta"></param>
        /// <returns></returns>
        public static async Task<Version> GetModuleServerVersion(string module, string architectureString, bool beta)
        {
            // Version() is 0.0, which compares at or below any local version. Returning it on any
            // failure therefore makes callers skip the update unless forced.
            var version = new Version();
            string branch = beta ? "staging" : "main";
            try
            {
                string url = $"{RawBaseUrl}/example-org/modules/{branch}/{architectureString}/{module}/{module}.version";
                Logger.LogDebug("Sending request to " + url);
                HttpClient httpClient = new HttpClient();
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, url);
                request.Headers.Add("Accept", "application/vnd.github+json");
                HttpResponseMessage response = await httpClient.SendAsync(request);
                var html = await response.Content.ReadAsStringAsync();
                string firstLine = "";
                using (StringReader reader = new StringReader(html))
                {
                    // An empty body makes ReadLine return null, and new Version(null) then throws
                    // into the catch.
                    firstLine = reader.ReadLine();
                }
                Logger.LogDebug(html);
                version = new Version(firstLine);
            }
            catch (Exception ex)
            {
                Logger.LogDebug(ex);
            }

            return version;
        }

        /// <summary>
        /// Creates new <see cref="Dictionary{TKey, TValue}"/> with module names and versions.<br/>
        /// Modules: not empty. Versions: 0.0.0.0
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, Version> GetModulesWithVersions()
        {
            // One entry keyed "QOpsModule" with the running module's version; UpdateModules uses
            // that exact key to pick the PowerShell install path.
            return new Dictionary<string, Version>
            {
                {"QOpsModule", new Version(QopsVersion.Version()) }
            };
        }

        /// <summary>
        /// Gets info about files in repository
        /// </summary>
        /// <param name="moduleName">Module name</param>
        /// <param name="architectureString"></param>
        /// <param name="beta"></param>
        /// <returns></returns>
        public static async Task<List<FileInfo>> GetRepositoryFilesInfo(string moduleName, string architectureString, bool beta)
        {
            // Lists the module folder through the GitHub contents API on the chosen branch, which
            // requires a User-Agent header. Any failure returns null, including an error body that
            // is a JSON object rather than an array.
            string branch = beta ? "staging" : "main";
            try
            {
                string url = $"{ApiBaseUrl}/repos/example-org/modules/contents/{architectureString}/{moduleName}?ref={branch}";
                HttpClient httpClient = new HttpClient();
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, url);
                request.Headers.Add("Accept", "application/vnd.github+json");
                request.Headers.Add("User-Agent", "qops update");
                HttpResponseMessage response = await httpClient.SendAsync(request);
                var json = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<List<FileInfo>>(json);
            }
            catch (Exception ex)
            {
                Logger.LogDebug(ex);
                return null;
            }
        }

        /// <summary>
        /// Reads the service's PathName through WMI. The name is inserted into the object path as
        /// given, and an unknown service makes Get throw.
        /// </summary>
        public static string GetServicePath(string serviceName)
        {
            using (ManagementObject wmiService = new ManagementObject("Win32_Service.Name='" + serviceName + "'"))
            {
                wmiService.Get();
                return wmiService["PathName"].ToString();
            }
        }

        /// <summary>
        /// Any failure, such as an unknown service or a missing version resource, returns 0.0.0.0.
        /// </summary>
        public static Version GetServiceVersion(string serviceName)
        {
            try
            {
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(GetServicePath(serviceName));
                string fileVersion = versionInfo.FileVersion;
                return new Version(fileVersion);
            }
            catch
            {
                return new Version(0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Updates modules.<br/>
        /// Use <see cref="GetModulesWithVersions"/> to make required thing.
        /// </summary>
        /// <param name="modules"><see cref="Dictionary{TKey, TValue}"/> with modules, keys are names, values are versions</param>
        ///<param name="beta">Defines where download files from main repo or staging</param>
        ///<param name="force">Forces update</param>
        public static void UpdateModules(Dictionary<string, Version> modules, bool beta = false, bool force = false)
        {
            // Collects the downloaded modules; they are moved only by the update tool launched at
            // the end.
            var modulesToMove = new List<MoveInfo>();
            string architectureString = GetArchitectureString();
            foreach (var localModule in modules)
            {
                string moduleName = localModule.Key;
                var serverVersion = GetModuleServerVersion(moduleName, architectureString, beta).GetAwaiter().GetResult();
                var localModuleVersion = localModule.Value;
                int compareResult = serverVersion.CompareTo(localModuleVersion);
                Logger.LogDebug(compareResult);
                if (compareResult <= 0 && !force)
                {
                    Logger.LogInformation($"Version of '{moduleName}'({localModuleVersion}) is newer than version on server({serverVersion})");
                    continue;
                }
                else
                {
                    Logger.LogInformation($"Updating '{moduleName}' {localModuleVersion} -> {serverVersion}");
                }
                var moveInfo = new MoveInfo();
                moveInfo.From = Path.Combine(TempPath, moduleName);
                // QOpsModule goes to one of three places: the Windows PowerShell modules folder
                // for the .NET Standard build, the PowerShell 7 folder under Documents on Windows,
                // or powershell/Modules under local application data elsewhere. Other modules go
                // to the QOpsProxy service path.
                if (moduleName == "QOpsModule")
                {
                    if (QopsConfigurator.IsNetStandard)
                    {
                        moveInfo.To = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.DoNotVerify), "WindowsPowerShell", "Modules", "QOpsModule");
                    }
                    else if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    {
                        moveInfo.To = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.DoNotVerify), "PowerShell", "Modules", "QOpsModule");
                    }
                    else
                    {
                        moveInfo.To = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "powershell", "Modules", "QOpsModule");
                    }
                }
                else
                {
                    moveInfo.To = GetServicePath("QOpsProxy");
                }

                Logger.LogInformation($"Updating '{moduleName}': Serching for update files...");
                List<FileInfo> filesInRepository = GetRepositoryFilesInfo(moduleName, architectureString, beta).GetAwaiter().GetResult();
                // A failed listing skips only this module; nothing is queued for it.
                if (filesInRepository == null)
                {
                    Logger.LogInformation($"Nothing to update");
                    continue;
                }

                Logger.LogInformation($"Updating '{moduleName}': Loading update files...");
                // Throws after three failed attempts on any file. The exception leaves
                // UpdateModules, so no module is moved and the tool is not started.
                GetFiles(filesInRepository, moduleName, architectureString, beta).GetAwaiter().GetResult();
                modulesToMove.Add(moveInfo);
            }

            if (modulesToMove.Count == 0)
            {
                return;
            }

            var jsonModulesToMove = JsonConvert.SerializeObject(modulesToMove);
            // Serialized twice: the second pass turns the JSON array into one quoted string with
            // escaped quotes, so it travels as a single command-line argument. For example,
            // [{"From":"a","To":"b"}] becomes "[{\"From\":\"a\",\"To\":\"b\"}]".
            var argument = JsonConvert.SerializeObject(jsonModulesToMove);
            // Same location that UpdateUpdateTool installs into, so that method must have run for
            // this start to find the binary.
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @$"Qops/Updater/{QopsConfigurator.UpdateToolBinaryName}");
            var startInfo = new ProcessStartInfo(path);
            startInfo.Arguments = argument;
            startInfo.WorkingDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @$"Qops/Updater/");
            // Blocks until no PowerShell ISE of the current user is running before launching the
            // tool.
            WaitForPowerShellISEClosing();
            Logger.LogDebug($"Starting {path} {argument}");
            // The tool is started without waiting for it, and the method returns right after.
            Process.Start(startInfo);
            Logger.LogInformation("Files have been downloaded successfully. PowerShell will be terminated.");
        }

        /// <summary>
        /// Updates the tool in place. It compares the version of the DLL beside the binary with the
        /// server's, downloads the folder, empties the install folder and moves the new files in.
        /// </summary>
        public static void UpdateUpdateTool(bool beta = false, bool force = false)
        {
            string architectureString = GetArchitectureString();
            Logger.LogInformation("Updating update tool");
            string updateToolPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                    $"Qops/Updater/{QopsConfigurator.UpdateToolBinaryName}");

            string updateToolDllPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                    $"Qops/Updater/{QopsConfigurator.UpdateToolDllName}");
            Logger.LogDebug("Update tool path: " + updateToolPath);
            string fileVersion = File.Exists(updateToolPath)
                ? FileVersionInfo.GetVersionInfo(updateToolDllPath).FileVersion
                : "0.0.0.0";
            Version localVersion = new Version(fileVersion ?? "0.0.0.0");
            Version serverVersion = GetModuleServerVersion("QopsUpdateTool", architectureString, beta).GetAwaiter().GetResult();
            if (serverVersion.CompareTo(localVersion) <= 0 && !force)
            {
                Logger.LogInformation($"Version of 'QopsUpdateTool'({localVersion}) is newer than version on server({serverVersion})");
                return;
            }
            Logger.LogInformation($"Updating update tool to {serverVersion}. Local version: {localVersion}");
            var filesInRepository = GetRepositoryFilesInfo($"QopsUpdateTool", architectureString, beta).GetAwaiter().GetResult();
            if (filesInRepository == null)
            {
                Logger.LogInformation($"Nothing to update");
                return;
            }
            GetFiles(filesInRepository, $"QopsUpdateTool", architectureString, beta).GetAwaiter().GetResult();
            string source = Path.Combine(TempPath, "QopsUpdateTool/");
            string destination = Path.GetDirectoryName(updateToolPath);
            if (!Directory.Exists(destination))
            {
                Directory.CreateDirectory(destination);
            }

            // Every top-level file in the install folder is deleted before the move; subfolders
            // are left as they are.
            DirectoryInfo destinationInfo = new DirectoryInfo(destination);
            foreach (System.IO.FileInfo file in destinationInfo.GetFiles())
            {
                file.Delete();
            }

            DirectoryInfo tempInfo = new DirectoryInfo(source);
            foreach (System.IO.FileInfo file in tempInfo.GetFiles())
            {
                Logger.LogDebug("Moving " + file.Name + " to " + destination + "/" + file.Name + " ");
                file.MoveTo(destination.Cd(file.Name));
            }

            // Non-recursive delete; the temp folder is empty by now, since only top-level files
            // were downloaded and all were moved.
            tempInfo.Delete();
            // On Unix, pwsh runs chmod 755 on QopsUpdateTool in the install folder and waits for
            // it, so the binary can be executed.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Logger.LogInformation("Setting permissions for update tool");
                var processInfo = new ProcessStartInfo("pwsh");
                processInfo.Arguments = "-Command chmod 755 ./QopsUpdateTool";
                processInfo.WorkingDirectory = destination;
                var process = Process.Start(processInfo);
                process.WaitForExit();
            }
        }

        /// <summary>
        /// Git blob hash, matching the sha values of the contents listing. It is SHA-1 over "blob
        /// &lt;byte count&gt;\0" plus the file bytes, as lowercase hex; a 5-byte file gets the
        /// header "blob 5\0".
        /// </summary>
        private static string CalculateSHA1(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            string headerString = $"blob {bytes.Length}\0";
            byte[] combinedBytes = Encoding.ASCII.GetBytes(headerString)
                                          .Concat(bytes)
                                          .ToArray();
            using (var sha1 = SHA1.Create())
            {
                byte[] hash = sha1.ComputeHash(combinedBytes);
                return BitConverter.ToString(hash).Replace("-", "").ToLower();
            }
        }

        private static void WaitForPowerShellISEClosing()
        {
            bool isFirst = true;
            var currentUser = $"{Environment.UserDomainName}\\{Environment.UserName}";
            while (Process.GetProcessesByName("powershell_ise").Any(x => GetProcessOwner(x.Id) == currentUser))
            {
                if (isFirst)
                {
                    Console.WriteLine("Please, close Powershell ISE to continue updating");
                    isFirst = false;
                }
                Thread.Sleep(3000);
            }
        }

        /// <summary>
        /// Queries the process through WMI and calls GetOwner, which fills the user into the first
        /// slot and the domain into the second and returns 0 on success. A vanished process or a
        /// failed call gives an empty string.
        /// </summary>
        public static string GetProcessOwner(int processId)
        {
            string query = "Select * From Win32_Process Where ProcessID = " + processId;
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            ManagementObjectCollection processList = searcher.Get();

            foreach (ManagementObject obj in processList)
            {
                string[] argList = new string[] { string.Empty, string.Empty };
                int returnVal = Convert.ToInt32(obj.InvokeMethod("GetOwner", argList));
                if (returnVal == 0)
                {
                    // return DOMAIN\user
                    return argList[1] + "\\" + argList[0];
                }
            }

            return string.Empty;
        }
    }
}
