/*
 * Manages QOps settings kept in two places. One is a repository .qopsconfig JSON file, found by
 * searching upward from the current PowerShell location. The other is a list of named profiles in
 * a .qopsconfig file inside a qopsconfig folder under the user profile. Saving runs SaveConfig,
 * then SetConfig, then SaveLocalConfig: the shared profile list entry is replaced first, then the
 * repository file and its .gitignore lines are written. GetConfig reads both files and merges them
 * through AddProfileInfo, and GetConfigOrConfigure falls back to the interactive Initialize
 * prompts when nothing is configured. The constructor fills missing mandatory cmdlet parameters
 * before any path lookup, because FindFilePath reads the cmdlet's session state and invocation
 * line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using Newtonsoft.Json;
using QOpsMode = QopsModule.QopsMode;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using Newtonsoft.Json.Linq;
using System.Management;
using System.Net.Http;
using QopsModule.Helpers;
using QopsModule;

namespace QopsModule
{
    public class QopsConfigurator
    {
        /// <summary>
        /// Logger is assigned before ValidateParamsNumber runs, because that method logs its
        /// prompts through Logger.
        /// </summary>
        public QopsConfigurator(QopsCmdlet cmdlet, Logger logger)
        {
            Logger = logger;
            Cmdlet = ValidateParamsNumber(cmdlet);
        }

        
        public static bool IsNetStandard
        {
            get
            {
                // Hard-coded to true; no platform check is done here.
                return true;
            }
        }

        public static string PowershellPath
        {
            get
            {
                // Windows PowerShell on Windows NT platforms, PowerShell 7 (pwsh) everywhere else.
                return Environment.OSVersion.Platform == PlatformID.Win32NT ? "powershell.exe" : "pwsh";
            }
        }

        public static string UpdateToolBinaryName
        {
            get
            {
                // Check if the environment is Windows
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    return "QopsUpdateTool.exe";
                }
                else
                    return "QopsUpdateTool";
            }
        }

        public static string UpdateToolDllName
        {
            get
            {
                return "QopsUpdateTool.dll";
            }
        }

        public string LicenseKey
        {
            get
            {
                // Read again on every access, so a license changed by SetLicense is seen at once
                // without rebuilding this object.
                var license = GetLicense();

                return license;
            }
        }

        public Logger Logger
        {
            get;
            set;
        }

        private static string ProfilePath
        {
            get
            {
                // The per-user folder that holds the profiles list (.qopsconfig) and, outside
                // Windows, license.key.
                return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile).Cd("qopsconfig");
            }
        }

        private QopsCmdlet Cmdlet
        {
            get;
            set;
        }

        public string RepositoryPath
        {
            get
            {
                // Each access runs FindFilePath, which may change the PowerShell location as a
                // side effect; the same holds for ConfigPath and GitignorePath.
                return FindFilePath(".qopsconfig");
            }
        }

        private string ConfigPath
        {
            get
            {
                var result = FindFilePath(".qopsconfig");
                return result.Cd(".qopsconfig");
            }
        }

        private string EnvironmentProfile
        {
            get
            {
                return GetEnvironmentProfile();
            }
        }

        private string GitignorePath
        {
            get
            {
                return FindFilePath(".qopsconfig").Cd(".gitignore");
            }
        }

        /// <summary>
        /// Returns null when git cannot be started (the exception is swallowed), exits with a
        /// nonzero code, or reports anything other than lf or crlf, so callers must handle the
        /// unset case.
        /// </summary>
        public static EOLStyle? GetGitEOLStyle()
        {
            try
            {
                var startInfo = new ProcessStartInfo
                {
                    FileName = "git",
                    Arguments = "config core.eol",
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                using (var process = Process.Start(startInfo))
                {
                    var output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();

                    // Trim removes git's trailing newline, and ToLower makes "LF" and "lf" count
                    // as the same value.
                    if (process.ExitCode == 0 && output.Trim().ToLower() == "lf")
                        return EOLStyle.LF;

                    if (process.ExitCode == 0 && output.Trim().ToLower() == "crlf")
                        return EOLStyle.CRLF;

                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        public static EOLStyle GetSystemEOLStyle()
        {
            //If the new line is '\n' it's either UNIX or MACOS, otherwise it's WINDOWS.
            return System.Environment.NewLine == "\n"
                ? EOLStyle.LF
                : EOLStyle.CRLF;
        }

        public static string ReadPassword()
        {
            var input = "";

            // Reads keys without echoing them until Enter, so the typed text never appears on the
            // console; each accepted key is shown as one '*'.
            for (var key = Console.ReadKey(true); key.Key != ConsoleKey.Enter; key = Console.ReadKey(true))
            {
                if (key.Key == ConsoleKey.Backspace)
                {
                    if (!String.IsNullOrEmpty(input))
                    {
                        // Backspace on empty input is ignored; otherwise the last character is
                        // dropped and the last '*' is overwritten with a space. The cursor is then
                        // moved back so the next '*' lands in the freed column.
                        input = input.Substring(0, input.Length - 1);
                        var pos = Console.CursorLeft;
                        Console.SetCursorPosition(pos - 1, Console.CursorTop);
                        Console.Write(" ");
                        Console.SetCursorPosition(pos - 1, Console.CursorTop);
                    }
                }
                else
                {
                    Console.Write("*");
                    input += key.KeyChar.ToString();
                }
            }

            Console.WriteLine();
            return input;
        }

        public void AppendLineToGitignore(string value)
        {
            if (!File.Exists(GitignorePath))
            {
                // Creates an empty file and recurses once, so the existing-file branch below
                // handles the append.
                File.WriteAllText(GitignorePath, "", Encoding.UTF8);
                AppendLineToGitignore(value);
                return;
            }

            var currentGitignore = File.ReadAllLines(GitignorePath);
            // Only when an exact ".qopsconfig" line exists are all lines starting with
            // ".qopsconfig" removed, so the repository config file becomes trackable by git.
            if (currentGitignore.Contains(".qopsconfig"))
            {
                currentGitignore = currentGitignore
                    .Where(x => !x.StartsWith(".qopsconfig"))
                    .ToArray();
                File.WriteAllLines(GitignorePath, currentGitignore, Encoding.UTF8);
            }
            // Checks against the possibly filtered lines, so calling this twice with the same
            // value writes it only once.
            if (!currentGitignore.Contains(value))
            {
                File.AppendAllLines(GitignorePath, new[] { value });
            }
        }

        public void ChangeLocalProfile(string profileName)
        {
            var profiles = GetProfiles();
            // Contains is case-sensitive here, but the name stored in the repository file is
            // lowercased. For example, "Prod" is rejected unless the list holds "Prod" exactly.
            if (profiles == null || !profiles.Contains(profileName))
            {
                Logger.LogInformation("There is no profile named " + profileName);
                return;
            }

            // Without a repository config file nothing is written, even though the profile exists.
            if (File.Exists(ConfigPath))
            {
                var localJs = File.ReadAllText(ConfigPath);
                var localConfig = JsonConvert.DeserializeObject<QopsConfig>(localJs);
                localConfig.Profile = profileName.ToLower();
                var localConfigString = JsonConvert.SerializeObject(localConfig, Formatting.Indented);
                File.WriteAllText(ConfigPath, localConfigString);
            }
        }

        public QopsConfig GetConfigOrConfigure(bool init = true, bool newProfile = false)
        {
            try
            {
                // IsConfigured calls GetConfig, which may convert an older repository file as a
                // side effect.
                if (!IsConfigured(newProfile))
                {
                    Logger.LogInformation("Repository is not configured");
                    if (init)
                    {
                        Logger.LogInformation("Configuring...");
                        return Initialize();
                    }
                    else
                    {
                        Logger.LogInformation("Created default config...");
                        // If a profiles list already exists, a default repository config is
                        // written without replacing its profile name, and control falls through to
                        // GetConfig below. Otherwise SetConfig creates both files and a fresh
                        // default object is returned.
                        if (File.Exists(ProfilePath.Cd(".qopsconfig")))
                        {
                            SaveLocalConfig(new QopsConfig(), false);
                        }
                        else
                        {
                            SetConfig(new QopsConfig(), true);
                            return new QopsConfig();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure during configuration is logged and reported as null, so callers must
                // check for null.
                Logger.LogError(e.Message);
                return null;
            }
            return GetConfig(newProfile);
        }

        public string GetLicense()
        {
            var sample = "";

            // On Windows the user-level QopsConfig environment variable wins; the license.key file
            // is read only when that variable is null or empty.
            sample = Environment.GetEnvironmentVariable("QopsConfig", EnvironmentVariableTarget.User);


            if (string.IsNullOrEmpty(sample))
            {
                if (File.Exists(ProfilePath.Cd("license.key")))
                {
                    sample = File.ReadAllText(ProfilePath.Cd("license.key"));
                }

            }
            return sample;
        }

        public string GetLicenseMasked()
        {
            // Masks all but the first and last four characters. For a 12-character key, indices
            // 0-3 and 8-11 stay visible and 4-7 become '*'. A key of 8 characters or fewer has no
            // index in range, so it is returned unmasked.
            if (string.IsNullOrEmpty(LicenseKey)) return "";

            var licenseArray = new char[LicenseKey.Length];

            for (var i = 0; i < LicenseKey.Length; i++)
            {
                //Mask the main part of the key with '*'
                if (i >= 4 && i <= LicenseKey.Length - 5)
                    licenseArray[i] = '*';
                else
                    licenseArray[i] = LicenseKey[i];
            }

            return new string(licenseArray);
        }

        public string GetLocalProfile()
        {
            // Null means no repository config; an empty or missing Profile in that file is
            // reported as "default".
            if (!File.Exists(ConfigPath))
            {
                return null;
            }
            var localConfigJs = File.ReadAllText(ConfigPath);
            var localConfig = JsonConvert.DeserializeObject<QopsConfig>(localConfigJs);
            var profile = localConfig.Profile;

            if (string.IsNullOrEmpty(profile))
            {
                profile = "default";
            }

            return profile;
        }

        public QopsConfig Initialize()
        {
            var currentConfig = new QopsConfig();

            //Ignore mask
            Logger.LogInformation("Please, enter default settings: ");
            Logger.LogInformation("");
            Logger.LogInformation("1) Set list of files which will be ignored by git. Masks are separated with ';' symbol, each value will be a single line in .gitignore. Examples:");
            Logger.LogInformation("\t*.qvw;*.zip\tIgnores all .qvw and .zip files");
            Logger.LogInformation("\t*.qvw\t\tIgnores only .qvw files");
            Logger.LogInformation("Ignore list:");
            currentConfig.Ignore = Cmdlet.Host.UI.ReadLine();
            Logger.LogInformation("");

            //Filter mask
            Logger.LogInformation("2) Set list of Qlik applications which must be processed. Wildcharacters are allowed. Masks are separated with ';' symbol. Example:");
            Logger.LogInformation("\t Transformer *.qvw\t\tIncludes applications like 'Transformer First.qvw' and 'Transdormer Second.qvw'");
            Logger.LogInformation("\t SenseApp1;SenseApp2;Testing*\tIncludes applications 'SenseApp1', 'SenseApp2' and all that begins with 'Testing'");
            Logger.LogInformation("\t *\t\t\t\tIncludes all applications (Recommended by default)'");
            Logger.LogInformation("Filters list:");

            var hints = new List<string>() { "*" };
            // An empty answer falls back to "*", which includes every application.
            currentConfig.Filter = Hinter.ReadHintedLine(hints, ".*", ConsoleColor.DarkGray);
            if (currentConfig.Filter == null || currentConfig.Filter.Length == 0)
                currentConfig.Filter = "*";
            Logger.LogInformation("");

            var modeHints = new List<string>() { "QlikSense", "QlikCloud", "QlikView" };
            var mode = "";
            Logger.LogInformation("3) Set QOps working mode.Leave empty or enter enything for QlikSense");
            // Matching is case-sensitive: only "QlikView" and "QlikCloud" choose those modes, and
            // any other input, including empty, selects QlikSense.
            mode = Hinter.ReadHintedLine(modeHints, ".*", ConsoleColor.DarkGray);

            //QlikView config
            if (mode == "QlikView")
            {
                // QlikView mode asks only for the reduce list and blanks all Sense connection
                // fields.
                currentConfig.Mode = QOpsMode.QlikView;


                //Reduce mask            
                Logger.LogInformation("");
                Logger.LogInformation("4) Set which files must be saved with a reduced copy. Wildcharacters are allowed. Masks are separated with ';' symbol.");
                Logger.LogInformation("Reduce list:");
                currentConfig.Reduce = Cmdlet.Host.UI.ReadLine();

                //Sense
                currentConfig.SenseUrl = "";
                currentConfig.SenseUser = "";
                currentConfig.SenseCertificate = "";
                currentConfig.SensePassword = "";
            }
            else
            {
                // QlikCloud input maps to QOpsMode.QlikSaaS.
                currentConfig.Mode = (mode == "QlikCloud" ? QOpsMode.QlikSaaS : QOpsMode.QlikSense);

                Logger.LogInformation("");
                Logger.LogInformation("4) Enter QlikSense server URL. For example: https://domain.com:4747/");
                Logger.LogInformation("QlikSense URL:");
                currentConfig.SenseUrl = Cmdlet.Host.UI.ReadLine();

                Logger.LogInformation("");
                Logger.LogInformation("5) Enter username for QlikSense. Example: yourdomain\\user");
                Logger.LogInformation("Username:");
                currentConfig.SenseUser = Cmdlet.Host.UI.ReadLine();

                Logger.LogInformation("");
                Logger.LogInformation("6) Enter path for exported QlikSense .pfx certificate. Example: C://Users/username/Certificates/client.pfx");
                Logger.LogInformation("Certificate Path:");
                currentConfig.SenseCertificate = Cmdlet.Host.UI.ReadLine();

                Logger.LogInformation("");
                Logger.LogInformation("7) Enter password for exported QlikSense .pfx certificate.");
                Logger.LogInformation("Certificate Password:");
                currentConfig.SensePassword = ReadPassword();

                try
                {
                    // Test connection; the result is only disposed, so this step exists just to
                    // surface bad settings. On failure the user sees how to fix each parameter,
                    // and the prompt waits for input before saving continues.
                    var connection = new QlikSenseActions(Cmdlet, currentConfig, Logger).ConnectProtected(false);

                    if (connection != null)
                        connection.Dispose();
                }
                catch (Exception e)
                {
                    Logger.LogInformation("Warning! Cannot connect to QlikSense. Please, check your settings. Current session wiil be restarted. Please, correct QlikSense parameters with ");
                    Logger.LogInformation("QOps-SetConfig -SenseUser 'domain\\user' \t\tIf your username is wrong.: ");
                    Logger.LogInformation("QOps-SetConfig -SenseCertificate 'C://.../client.pfx' \tIf your certificate path is wrong.: ");
                    Logger.LogInformation("QOps-SetConfig -SenseCertificatePassword'password' \t\tIf your certificate password is wrong.: ");
                    Logger.LogInformation("QOps-SetConfig -SenseUrl ' https://domain.com:4747/' \tIf your connection is wrong.: ");
                    Logger.LogInformation(e.Message);
                    Logger.LogInformation("Enter anything to continue...");
                    Cmdlet.Host.UI.ReadLine();
                }


                // Sense modes do not use the reduce list, so it is cleared.
                currentConfig.Reduce = "";
            }


            var profilesString = GetProfilesString();
            //Profile
            Logger.LogInformation("8) Set profile.Leave empty for default");
            if (profilesString != null)
                Logger.LogInformation("Existing profiles: " + profilesString);
            // Profile names are stored lowercased, and an empty answer becomes "default".
            currentConfig.Profile = (Cmdlet.Host.UI.ReadLine()).ToLower();
            if (string.IsNullOrEmpty(currentConfig.Profile))
            {
                currentConfig.Profile = "default";
            }

            Logger.LogInformation(" Do you want to use this config as current? Leave empty or enter enything for no");
            var answer = Cmdlet.Host.UI.ReadLine(); 
            bool useCurrent;
            // Only "yes" in any letter case counts as agreement; the answer becomes SaveConfig's
            // rewriteProfile argument. That argument decides whether the repository file takes the
            // new profile name or keeps its previous one.
            if (answer.ToLower() == "yes")
                useCurrent = true;
            else
                useCurrent = false;
            
            // With validateConnection true, a QlikSense-mode config is tested again inside
            // SaveConfig after being written.
            SaveConfig(currentConfig, true, useCurrent);

            return currentConfig;
        }
        public bool IsConfigured(bool newProfile = false)
        {
            var config = GetConfig(newProfile);

            return config != null;
        }

        public void RemoveAllConfig()
        {
            RemoveEnvironmentVariables();

            // Deletes the Qops folder under local application data, then the whole per-user
            // profiles folder, then the repository config file.
            var logPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Qops");
            if (Directory.Exists(logPath))
            {
                Directory.Delete(logPath, true);
                Console.WriteLine("Log files has been successfully deleted");
            }

            if (Directory.Exists(ProfilePath))
            {
                Directory.Delete(ProfilePath, true);
                Console.WriteLine("Profiles config has been successfully deleted");
            }

            RemoveRepositoryConfig();
        }

        public void RemoveEnvironmentVariables()
        {
            // Clears the user-level variables for the profile, license and last daily update.
            Environment.SetEnvironmentVariable("QopsProfile", null, EnvironmentVariableTarget.User);
            Environment.SetEnvironmentVariable("QopsConfig", null, EnvironmentVariableTarget.User);
            Environment.SetEnvironmentVariable("QopsLastDailyUpdate", null, EnvironmentVariableTarget.User);
            Console.WriteLine("Environment variables has been successfully deleted");
        }

        public void RemoveLocalProfile()
        {
            if (File.Exists(ConfigPath))
            {
                var localJs = File.ReadAllText(ConfigPath);
                var localConfig = JsonConvert.DeserializeObject<QopsConfig>(localJs);
                // Clears the profile name in place, keeping the other repository settings.
                localConfig.Profile = "";
                var localConfigString = JsonConvert.SerializeObject(localConfig, Formatting.Indented);
                File.WriteAllText(ConfigPath, localConfigString);
            }
        }

        public void RemoveProfile(string profileName)
        {
            if (File.Exists(ProfilePath.Cd(".qopsconfig")))
            {
                var localJs = File.ReadAllText(ProfilePath.Cd(".qopsconfig"));
                var profilesList = JsonConvert.DeserializeObject<List<QopsConfigProfile>>(localJs);
                // The stored name is lowercased but profileName is compared as given, so the
                // argument must be lowercase to match.
                var profile = profilesList.Where(x => x.ProfileName.ToLower() == profileName).FirstOrDefault();

                if (profile != null)
                {
                    profilesList.Remove(profile);
                    Logger.LogInformation("Profile " + profileName + " has been successfully deleted");
                }
                else
                {
                    Logger.LogInformation(profileName + " profile has not been found.");
                }

                // The list is rewritten even when no profile was removed.
                var profileListString = JsonConvert.SerializeObject(profilesList, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Include });
                File.WriteAllText(ProfilePath.Cd(".qopsconfig"), profileListString);
            }
        }

        public void RemoveProfilesConfig()
        {
            if (File.Exists(ProfilePath.Cd(".qopsconfig")))
            {
                File.Delete(ProfilePath.Cd(".qopsconfig"));
            }
            Logger.LogInformation("Profiles config has been successfully deleted");
        }

        public void RemoveRepositoryConfig()
        {
            if (File.Exists(ConfigPath))
            {
                try
                {
                    File.Delete(ConfigPath);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
            Console.WriteLine("Repository config has been successfully deleted");
        }

        public QopsConfig SaveConfig(QopsConfig config, bool validateConnection = true, bool rewriteProfile = true)
        {
            SetConfig(config, rewriteProfile);

            // Only QlikSense mode is checked here; the config is already saved before the test, so
            // a failed connection produces warnings but does not undo the save.
            if (config.Mode == QOpsMode.QlikSense & validateConnection)
            {
                try
                {
                    var connection = new QlikSenseActions(Cmdlet, config, Logger).ConnectProtected(false);

                    if (connection != null)
                        connection.Dispose();
                }
                catch (Exception e)
                {
                    Logger.LogInformation("Warning! Cannot connect to QlikSense. Please, check your settings. Please, correct QlikSense parameters with ");
                    Logger.LogInformation("QOps-SetConfig -SenseUser 'domain\\user' \t\tWhen your username is wrong ");
                    Logger.LogInformation("QOps-SetConfig -SenseCertificate 'C://.../client.pfx' \tWhen your certificate path is wrong ");
                    Logger.LogInformation("QOps-SetConfig -SenseCertificatePassword 'password' \t\ttWhen your certificate password is wrong ");
                    Logger.LogInformation("QOps-SetConfig -SenseUrl ' https://domain.com:4747/' \tWhen your connection is wrong ");
                    Logger.LogException(e);
                }
            }
            return config;
        }

        public void SaveLocalConfig(QopsConfig config, bool rewriteProfile = false)
        {
            string result = "";
            if (!File.Exists(ConfigPath))
            {
                // The file is created and its handle closed at once, so WriteAllText below can
                // write to it.
                using (File.Create(ConfigPath)) { }
            }
            else
            {
                result = File.ReadAllText(ConfigPath);
            }

            // When not rewriting, the profile name from the existing file replaces the one in
            // config. The incoming object is changed in place.
            if (!rewriteProfile && !string.IsNullOrEmpty(result))
            {
                QopsConfig prevConfig = JsonConvert.DeserializeObject<QopsConfig>(result);
                config.Profile = (prevConfig.Profile)?.ToLower();
            }

            File.WriteAllText(
                ConfigPath,
                JsonConvert.SerializeObject(config, new JsonSerializerSettings { Formatting = Formatting.Indented, NullValueHandling = NullValueHandling.Include })
            );
            // Keeps shared, local app settings and hash files out of git.
            AppendLineToGitignore($"*.*shared");
            AppendLineToGitignore($"*App.local.json");
            AppendLineToGitignore($"AppHash.json");
            AppendLineToGitignore($"Extensions/*.local.json");
        }

        public void SetLicense(string value)
        {
            // Windows stores the license in the user environment; other platforms write
            // license.key in the profile folder. That folder is not created here.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                Environment.SetEnvironmentVariable("QopsConfig", value, EnvironmentVariableTarget.User);

                return;
            }
            File.WriteAllText((ProfilePath).Cd("license.key"), value);
        }

        internal static IEnumerable<string> GetProfiles()
        {
            // Null when the profiles list file is missing or empty, so callers must check for null
            // before enumerating.
            if (!File.Exists(ProfilePath.Cd(".qopsconfig")))
                return null;

            var config = File.ReadAllText(ProfilePath.Cd(".qopsconfig"));

            if (string.IsNullOrEmpty(config))
                return null;

            var profilesList = JsonConvert.DeserializeObject<List<QopsConfigProfile>>(config);
            // Deferred LINQ query over the loaded list, evaluated again on each enumeration.
            return profilesList.Select(x => x.ProfileName);
        }

        private string FindFilePath(string fileName)
        {
            // Search order: current location, then an exception for configure and set-config
            // commands, then each parent folder upward.
            var currentpath = Cmdlet.SessionState.Path.CurrentFileSystemLocation.Path;

            if (File.Exists(currentpath.Cd(fileName)))
            {
                return currentpath;
            }

            var currentLine = Cmdlet.MyInvocation.Line;
            // The invocation line is compared by its first 14 characters, lowercased. For example,
            // "QOps-Configure -Profile x" becomes "qops-configure", so the config is created in
            // the current folder instead of being searched for upward.
            if (currentLine.Length > 13)
            {
                currentLine = currentLine.Substring(0, 14).ToLower();
            }
            if (currentLine == "qops-configure" || currentLine == "qops-setconfig")
            {
                return currentpath;
            }

            var tempPath = currentpath;
            var elements = tempPath.Split(Path.DirectorySeparatorChar).Length;
            // Climbs one level per separator. For example, /home/u/repo/src splits into 5 parts,
            // giving 4 checks: /home/u/repo, /home/u, /home and /. C:\a\b splits into 3 parts,
            // giving C:\a and C:\.
            for (var i = 0; i < elements - 1; i++)
            {
                tempPath = Directory.GetParent(tempPath).ToString();
                if (File.Exists(tempPath.Cd(fileName)))
                {
                    Logger.LogInformation($"Configuration file found in the current directory: {tempPath}. Changing the working directory.");
                    // When found in a parent, the caller's PowerShell location is moved there
                    // through Set-Location in the current runspace, so later relative paths
                    // resolve from that folder.
                    var ps = PowerShell.Create(RunspaceMode.CurrentRunspace);
                    ps.AddCommand("Set-Location").AddArgument(tempPath).Invoke();
                    return tempPath;
                }
            }

            // Nothing found: the current location is used, so a new config would be created here.
            return currentpath;
        }

        private QopsConfig GetConfig(bool newProfile = false)
        {
            //Convert old config
            if (File.Exists(ConfigPath) &&
                (!File.Exists(ProfilePath.Cd(".qopsconfig"))))
            {
                try
                {
                    var prevConfig = JsonConvert.DeserializeObject<PreviousQopsConfig>(File.ReadAllText(ConfigPath)).ToQopsConfig();
                    SaveConfig(prevConfig, !newProfile);
                }
                catch (Exception e)
                {
                    Logger.LogError(e);
                }
            }

            if (!File.Exists(ConfigPath))
            {
                // Null is the signal IsConfigured uses for "not configured".
                return null;
            }

            var localConfigJs = File.ReadAllText(ConfigPath);
            var globalConfigJs = File.ReadAllText(ProfilePath.Cd(".qopsconfig"));

            // Merges the repository settings with the profiles list, using the profile from the
            // cmdlet parameter, the QopsProfile environment value, the profile folder and the
            // newProfile flag.
            return JsonConvert
                .DeserializeObject<QopsConfig>(localConfigJs)
                .AddProfileInfo(JsonConvert.DeserializeObject<List<QopsConfigProfile>>(globalConfigJs),
                                    Cmdlet.Profile,
                                    EnvironmentProfile,
                                    ProfilePath,
                                    newProfile);
        }

        private string GetEnvironmentProfile()
        {
            // Reads and sets only the process environment, so the "default" fallback lasts for the
            // current process.
            var profile = Environment.GetEnvironmentVariable("QopsProfile");

            if (profile == null)
            {
                System.Environment.SetEnvironmentVariable("QopsProfile", "default");
                profile = Environment.GetEnvironmentVariable("QopsProfile");
            }

            return profile;
        }

        private string GetProfilesString()
        {
            var profiles = QopsConfigurator.GetProfiles();

            string result = "";
            if (profiles == null || !profiles.Any())
            {
                return null;
            }
            foreach (var profile in profiles)
            {
                result += profile + ", ";
            }

            // Removes the final ", ", so profiles a and b give "a, b". An empty or missing list
            // returns null instead.
            return result.Substring(0, result.Length - 2);
        }

        private void SetConfig(QopsConfig config, bool rewriteProfile = true)
        {

            if (!Directory.Exists(ProfilePath))
            {
                Directory.CreateDirectory(ProfilePath);
            }

            // A profile given as a cmdlet parameter wins and is lowercased. Without one, an empty
            // name becomes "default".
            var currentProfile = config.GetProfile();

            //If profile was set via parameters in cmdlet
            if (!string.IsNullOrEmpty(Cmdlet.Profile))
            {
                currentProfile.ProfileName = (Cmdlet.Profile).ToLower();
            }
            else if (string.IsNullOrEmpty(currentProfile.ProfileName))
            {
                currentProfile.ProfileName = "default";
            }

            //Set or replace profile in config list
            List<QopsConfigProfile> profilesList = new List<QopsConfigProfile>();

            if (File.Exists(ProfilePath.Cd(".qopsconfig")))
            {
                var globalConfigJs = File.ReadAllText(ProfilePath.Cd(".qopsconfig"));
                profilesList = JsonConvert.DeserializeObject<List<QopsConfigProfile>>(globalConfigJs);

                // Names are compared case-insensitively, so saving "Prod" replaces "prod" instead
                // of adding a duplicate.
                var oldProfile = profilesList
                    .Where(x => x.ProfileName.ToLower() == (currentProfile.ProfileName).ToLower())
                    .FirstOrDefault();

                if (oldProfile != null)
                {
                    profilesList.Remove(oldProfile);
                }
            }

            // The new or updated profile is always appended last.
            profilesList.Add(currentProfile);

            var profileListString = JsonConvert.SerializeObject(profilesList, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Include });

            File.WriteAllText(ProfilePath.Cd(".qopsconfig"), profileListString);

            // The profiles list is written before the repository file, so GetConfig can read both
            // afterward.
            SaveLocalConfig(config, rewriteProfile);
        }

        //Handle and enter required params which weren't set
        private QopsCmdlet ValidateParamsNumber(QopsCmdlet cmdlet)
        {
            var type = cmdlet.GetType();

            var fields = type.GetFields();

            // Scans public fields carrying PowershellParamsAttribute and takes the first such
            // attribute on each field. PropertyName must name a public field of the cmdlet type.
            var attributes = fields
                .Select(x => x.GetCustomAttributes(typeof(PowershellParamsAttribute), true) as PowershellParamsAttribute[])
                .Where(x => x != null && x.Length > 0)
                .Select(x => x[0]);

            // Keeps mandatory parameters whose field value is still null; an empty string counts
            // as set.
            var paramAttributes = attributes
                .Where(x => x.Mandatory == true)
                .Where(x => type.GetField(x.PropertyName).GetValue(cmdlet) == null);

            if (paramAttributes.Count() == 0)
                return cmdlet;

            Logger.LogInformation($"Please, enter {paramAttributes.Count()} required params ({string.Join(", ", paramAttributes.Select(x => x.PropertyName)).TrimEnd(' ')}):");

            foreach (var attribute in paramAttributes)
            {
                var property = type.GetField(attribute.PropertyName);

                Logger.LogInformation($"{attribute.PropertyName}: ");
                var readValue = cmdlet.Host.UI.ReadLine();

                // Stores whatever the host returns as the field value.
                property.SetValue(cmdlet, readValue);
            }

            // Checks again after prompting and repeats until no mandatory field is null, then
            // returns the same cmdlet object.
            return ValidateParamsNumber(cmdlet);
        }
    }
}
