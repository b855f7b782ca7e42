using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Language;

namespace QopsModule
{
    /// <summary>
    /// Completes branch parameters with the git branches of the repository at the current location.
    /// </summary>
    public class BranchArgumentCompleter : IArgumentCompleter
    {
        public IEnumerable<CompletionResult> CompleteArgument(string commandName, string parameterName, string wordToComplete, CommandAst commandAst, IDictionary fakeBoundParameters)
        {
            var startInfo = new ProcessStartInfo("git", "branch --all --format=%(refname:short)")
            {
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true,
            };
            using (var ps = PowerShell.Create(RunspaceMode.CurrentRunspace))
            {
                startInfo.WorkingDirectory = ps.AddCommand("Get-Location").Invoke<PathInfo>()[0].ProviderPath;
            }
            using (var process = Process.Start(startInfo))
            {
                var output = process.StandardOutput.ReadToEnd();
                var branches = output.Split('\n')
                    .Select(x => x.Trim())
                    .Where(x => x != "")
                    .ToList();
                process.WaitForExit();
                return branches
                    .Where(x => x.StartsWith(wordToComplete ?? "", System.StringComparison.OrdinalIgnoreCase))
                    .Select(x => new CompletionResult(x));
            }
        }
    }
}
