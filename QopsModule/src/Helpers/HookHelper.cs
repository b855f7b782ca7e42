/*
 * Runs optional user PowerShell hook scripts from a .qopshooks folder under the current location,
 * before and after a command and before and after each item in a loop. Each Start method first
 * stores its data in the session variable $result, which the script then receives as its first
 * argument. Whole-command hooks fall back to a shared beforeEach.ps1 or afterEach.ps1 unless the
 * command name is excluded; per-item hooks have no fallback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;

namespace QopsModule.Helpers;

public class HookHelper
{
    public HookHelper(string command, SessionState sessionState, Logger logger,
        Dictionary<string, object> parameters)
    {
        SessionState = sessionState;
        // The command needs at least one hyphen: "Get-Apps" gives "Apps", so the scripts looked
        // for are beforeApps.ps1 and afterApps.ps1.
        CommandName = command.Split('-')[1];
        Logger = logger;
        Parameters = parameters;
    }

    private string UserFolderPath => SessionState.Path.CurrentFileSystemLocation.Path;

    private string CommandName { get; }

    private Logger Logger { get; }

    private SessionState SessionState { get; }

    private Dictionary<string, object> Parameters { get; }

    public void StartAfterScript(IEnumerable<object> output)
    {
        SessionState.PSVariable.Set("result", output);
        RunScript(false);
    }

    public void StartBeforeScript()
    {
        SessionState.PSVariable.Set("result", Parameters);
        RunScript(true);
    }

    public void StartAfterScriptInLoop(Dictionary<string, object> parameters)
    {
        SessionState.PSVariable.Set("result", parameters);
        RunScriptInLoop(false);
    }

    public void StartBeforeScriptInLoop(Dictionary<string, object> parameters)
    {
        SessionState.PSVariable.Set("result", parameters);
        RunScriptInLoop(true);
    }

    private void InvokePSScript(string scriptPath)
    {
        try
        {
            // Uses the call operator on the quoted path with $result as argument; errors from the
            // script are logged and do not stop the command.
            var str = "& '" + scriptPath.Replace("'", "''") + "' $result";
            var script = ScriptBlock.Create(str);
            SessionState.InvokeCommand.InvokeScript(SessionState, script);
        }
        catch (Exception ex)
        {
            Logger.LogInformation(ex.Message);
            Logger.LogDebug(ex);
        }
    }

    private void RunScriptInLoop(bool isBefore)
    {
        var scriptName = $"{(isBefore ? "before" : "after")}Each{CommandName}.ps1";
        var qopshooksPath = Path.Combine(UserFolderPath, ".qopshooks");
        var scriptPath = Path.Combine(qopshooksPath, scriptName);
        if (File.Exists(scriptPath))
        {
            Logger.LogInformation($"The {scriptName} script is running.");
            InvokePSScript(scriptPath);
        }
    }

    private void RunScript(bool isBefore)
    {
        var scriptName = $"{(isBefore ? "before" : "after")}{CommandName}.ps1";
        var anyCommandScriptName = isBefore ? "beforeEach.ps1" : "afterEach.ps1";
        var qopshooksPath = Path.Combine(UserFolderPath, ".qopshooks");
        var scriptPath = Path.Combine(qopshooksPath, scriptName);
        var anyCommandScriptPath = Path.Combine(qopshooksPath, anyCommandScriptName);
        if (!Directory.Exists(qopshooksPath))
        {
            // Only the after run creates the folder, so it exists on later runs; the before run
            // just returns.
            if (!isBefore) Directory.CreateDirectory(qopshooksPath);
            return;
        }

        // A command-specific script wins, and the shared script runs only when no specific one
        // exists.
        if (File.Exists(scriptPath))
        {
            Logger.LogInformation($"The {scriptName} script is running.");
            InvokePSScript(scriptPath);
        }
        else if (File.Exists(anyCommandScriptPath) && 
                 !_excludedCommandNames.Any(x => CommandName.IsMatch(x, WildcardOptions.IgnoreCase)))
        {
            Logger.LogInformation($"The {anyCommandScriptName} script is running.");
            InvokePSScript(anyCommandScriptPath);
        }
    }

    /// <summary>
    /// Case-insensitive wildcard patterns; "Set*" keeps the shared hooks away from every command
    /// whose name starts with Set.
    /// </summary>
    private readonly static string[] _excludedCommandNames = new[] { "Activate", "AddApps", "AddExtensions", "Apps", "CheckLicense", "ClearFilters", "Configure", "Deactivate", "LeaseLicense", "RemoveConfig", "Set*", "Show*", "Version" };
}
