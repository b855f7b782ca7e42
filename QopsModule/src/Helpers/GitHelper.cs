/*
 * Answers git questions about a Qlik app folder by running git through the PowerShell session, and
 * uses the answers to decide which files to upload. Most queries switch the session location to
 * AppPath, run git, then switch back to the location captured at construction. SaveAppHash stores
 * the current HEAD hash and the uncommitted files with the app through IQopsHelper.
 * LoadChangedFiles later reads that record back and unions the files changed since that hash with
 * the files uncommitted then and now. A result holding a single "*" means the whole folder should
 * be uploaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using Newtonsoft.Json;
using QopsModule.Dtos;

namespace QopsModule.Helpers;

public class GitHelper
{
    public GitHelper(SessionState sessionState, string repositoryPath, string appPath, IQopsHelper qopsHelper)
    {
        SessionState = sessionState;
        RepositoryPath = repositoryPath;
        AppPath = appPath;
        // Captured once here; every method that switches to AppPath switches back to this path,
        // not to whatever location is current when it is called.
        CurrentLocation = sessionState.Path.CurrentFileSystemLocation.Path;
        Logger = qopsHelper.Logger;
        QOpsHelper = qopsHelper;
    }

    private SessionState SessionState { get; }

    private string RepositoryPath { get; }

    private string CurrentLocation { get; }

    private string AppPath { get; }

    private Logger Logger { get; }

    private IQopsHelper QOpsHelper { get; }

    public static bool Prefix()
    {
        return false;
    }

    public string GetCommitHashByDirectory()
    {
        // Runs in the session's current location, not in AppPath, and First throws when git prints
        // nothing.
        return RunScript("git log -n 1 --format=%H").First().ToString();
    }

    public bool IsGitDir()
    {
        try
        {
            SessionState.Path.SetLocation(AppPath);
            var scriptResult = RunScript("git status");
            // Any output line from git status is taken to mean the folder is inside a repository.
            var result = scriptResult.Any();
            SessionState.Path.SetLocation(CurrentLocation);
            return result;
        }
        catch
        {
            return false;
        }
    }

    public IEnumerable<string> GetUncommitedFiles()
    {
        SessionState.Path.SetLocation(AppPath);
        // Porcelain lines begin with two status letters and a space, so Substring(3) keeps only
        // the path: " M app/main.qvs" gives "app/main.qvs", and quotes git puts around a path are
        // trimmed.
        var result = RunScript($"git status --porcelain {QuoteArgument(AppPath)}")
            .Select(x =>
            {
                // A rename line holds "old -> new"; only the new path is kept.
                var path = x.ToString().Substring(3);
                var arrow = path.IndexOf(" -> ", StringComparison.Ordinal);
                return (arrow >= 0 ? path.Substring(arrow + 4) : path).TrimStart('"').TrimEnd('"');
            });
        SessionState.Path.SetLocation(CurrentLocation);
        return result;
    }

    public IEnumerable<string> GetDiffs(string commitHash1, string commitHash2)
    {
        SessionState.Path.SetLocation(AppPath);
        var result = RunScript($"git diff --name-only {QuoteArgument(commitHash1)} {QuoteArgument(commitHash2)} {QuoteArgument(AppPath)}")
            .Select(x => x.ToString().TrimStart('"').TrimEnd('"'));
        SessionState.Path.SetLocation(CurrentLocation);
        return result;
    }

    public string GetCurrentCommitHash()
    {
        SessionState.Path.SetLocation(AppPath);
        var result = RunScript("git rev-parse HEAD").FirstOrDefault()?.ToString();
        SessionState.Path.SetLocation(CurrentLocation);
        return result;
    }

    public string GetRelativePath(string relativeTo, string path)
    {
        // Removes relativeTo from the directory part of path: relativeTo "C:\repo" and path
        // "C:\repo\app\a.qvs" give "\app".
        return Path.GetDirectoryName(path).Replace(relativeTo, "");
    }

    public IEnumerable<string> LoadChangedFiles(string appId)
    {
        var dirName = new DirectoryInfo(AppPath).Name;

        var appHashString = QOpsHelper.GetAppHashFromQlik(appId);

        // Without a repository or a stored hash record there is nothing to diff against, so
        // everything is uploaded.
        if (IsGitDir() && !string.IsNullOrEmpty(appHashString))
        {
            Logger.LogDebug($"AppHash.txt from server: \n{appHashString}");
            var appHash = JsonConvert.DeserializeObject<AppHash>(appHashString);
            var hash = appHash.Hash;
            var currentHash = GetCurrentCommitHash();
            Logger.LogDebug($"Current commit {currentHash}");
            var diffs = GetDiffs(hash, currentHash);
            foreach (var d in diffs) Logger.LogDebug($"Diff: {d}");

            var untrackedFiles = GetUncommitedFiles();
            var filesToUpload = untrackedFiles.Union(diffs).Union(appHash.UntrackedFiles)
                .Select(x => x.TrimStart('/'));

            // A line such as "MyApp/" for an app folder named MyApp means the folder itself is new
            // to git, so all of it is uploaded.
            if (filesToUpload.Any(x => x.EndsWith(dirName + "/"))) return new List<string> { "*" };
            // Paths from git are relative to the repository root, so they are joined to
            // RepositoryPath to form full paths.
            return filesToUpload.Select(x => new DirectoryInfo(Path.Combine(RepositoryPath, x)).FullName);
        }

        return new List<string> { "*" };
    }

    public void SaveAppHash(string appId)
    {
        if (IsGitDir())
        {
            var appHash = new AppHash
            {
                Hash = GetCurrentCommitHash(),
                UntrackedFiles = GetUncommitedFiles()
            };
            var contentLibEntries = QOpsHelper.GetAppHashContentEntries(appHash);
            foreach (var entry in contentLibEntries) QOpsHelper.UploadStaticContent(appId, entry);
        }
    }

    public static Stream ObjToStream(object obj)
    {
        var jsonObj = JsonConvert.SerializeObject(obj);
        var bytes = System.Text.Encoding.UTF8.GetBytes(jsonObj);
        // The stream starts at position zero and holds the JSON text encoded as UTF-8.
        return new MemoryStream(bytes);
    }

    public IEnumerable<PSObject> RunScript(string script)
    {
        ScriptBlock scriptBlock = ScriptBlock.Create(script);
        Logger.LogDebug($"Running script: \n{script}");
        return SessionState.InvokeCommand.InvokeScript(SessionState, scriptBlock);
    }

    private static string QuoteArgument(string value)
    {
        // Builds a PowerShell single-quoted literal and doubles inner quotes, so a'b becomes
        // 'a''b'; null or empty yields nothing, and git then gets no argument at that position.
        return string.IsNullOrEmpty(value) ? string.Empty : $"'{value.Replace("'", "''")}'";
    }
}
