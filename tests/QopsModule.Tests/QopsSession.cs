using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Management.Automation.Runspaces;
using System.Security;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QopsModule.Tests;

/// <summary>
/// A PowerShell runspace with the module imported, HOME and the working folder (a git repository)
/// in a new temporary folder, and a host that records what the cmdlets print and answers their
/// prompts.
/// </summary>
public sealed class QopsSession : IDisposable
{
    private readonly Runspace _runspace;

    static QopsSession()
    {
        // The start's PowerShell (.tools/pwsh) on PATH: the module starts pwsh by name (git jobs,
        // the Updater).
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "QOps.slnx")))
        {
            root = Path.GetDirectoryName(root);
        }
        Environment.SetEnvironmentVariable("PATH", Path.Combine(root, ".tools") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        // A daily update check (a run past midnight) goes to this machine, where nothing answers,
        // as in .ci/run; UpdateHost points it at the update stand-in.
        var nowhere = $"http://{Loopback()}:9";
        Environment.SetEnvironmentVariable("QopsUpdateRawUrl", nowhere);
        Environment.SetEnvironmentVariable("QopsUpdateApiUrl", nowhere);
    }

    public QopsSession(params Type[] testCmdlets)
    {
        Root = Directory.CreateTempSubdirectory("qops-test-").FullName;
        Home = Path.Combine(Root, "home");
        Repo = Path.Combine(Root, "repo");
        Directory.CreateDirectory(Repo);
        Directory.CreateDirectory(ConfigFolder);
        // The daily update check counts as done today, so no test goes to the update server.
        File.WriteAllText(Path.Combine(ConfigFolder, "LastUpdate.txt"), DateTime.Now.ToFileTime().ToString());
        Environment.SetEnvironmentVariable("HOME", Home);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
        Environment.SetEnvironmentVariable("QopsProfile", null);
        Git(Repo, "init -q");

        var state = InitialSessionState.CreateDefault2();
        state.ImportPSModule(typeof(QopsCmdlet).Assembly.Location);
        // The test cmdlets come as a module (this assembly, beside the module's LOGO.jpg), so that,
        // as for the module's own cmdlets, their command has a module path.
        foreach (var assembly in testCmdlets.Select(x => x.Assembly.Location).Distinct())
        {
            state.ImportPSModule(assembly);
        }
        _runspace = RunspaceFactory.CreateRunspace(Host, state);
        _runspace.Open();
        Cd(Repo);
    }

    public string Root { get; }
    public string Home { get; }
    public string Repo { get; }
    public string ConfigFolder => Path.Combine(Home, "qopsconfig");
    public RecordingHost Host { get; } = new RecordingHost();

    public void Cd(string path) => _runspace.SessionStateProxy.Path.SetLocation(path);

    /// <summary>
    /// Runs a script; answers are what the user types at the host's prompts, in order.
    /// </summary>
    public RunResult Run(string script, params string[] answers)
    {
        Host.UI.Answers = new Queue<string>(answers);
        Host.UI.Text.Clear();
        using var ps = PowerShell.Create();
        ps.Runspace = _runspace;
        ps.AddScript(script);
        var objects = ps.Invoke();
        return new RunResult(objects, ps.Streams.Error.Select(x => x.ToString()).ToList(), Host.UI.Text.ToString());
    }

    /// <summary>
    /// Begins a licensed job behind the licence check: the script runs with $c, the cmdlet, $cfg,
    /// its config, and $a, the mode's actions, as the cmdlets make them before their call.
    /// </summary>
    public RunResult Behind(string script, string switches = "") =>
        Run($"Invoke-BehindLicence {switches} {{ $c = $args[0]; $cfg = $c.Configurator.GetConfigOrConfigure($false, $false); " +
            "$a = [QopsModule.QlikActionsFactory]::Create($cfg.Mode, $cfg, $c, $c.Logger); " + script + " }");

    /// <summary>
    /// The call QOps-Prepare makes after its licence check: filter and reduce (';' separated, the
    /// config's when null) and the switches as its parameters.
    /// </summary>
    public RunResult Prepare(string filter, string reduce = null, bool includeBookmarks = false, bool maintainExtensions = false, bool allBookmarks = false,
        bool allSheets = false, bool allVariables = false, bool noData = false, bool skipCustomProperties = false) =>
        Behind($"$a.PrepareDocuments((${includeBookmarks} -or $cfg.IncludeBookmarks), $c.RootDir, ${maintainExtensions}, {Split(reduce, "Reduce")}, ${allBookmarks}, {Split(filter, "Filter")}, " +
            $"${allSheets}, ${allVariables}, ${noData}, ${skipCustomProperties}, '')");

    /// <summary>
    /// The call QOps-Build makes after its licence check, as Prepare; placeholders is the
    /// -Placeholders hashtable, owner -SetOwner.
    /// </summary>
    public RunResult Build(string filter, string reduce = null, bool includeBookmarks = false, bool allBookmarks = false, bool reload = false, bool useBuildDiffs = false,
        bool skipCustomProperties = false, string placeholders = "$null", bool inplace = false, string owner = null) =>
        Behind($"$a.BuildDocuments((${includeBookmarks} -or $cfg.IncludeBookmarks), ${allBookmarks}, $c.RootDir, $false, {Split(reduce, "Reduce")}, ${reload}, (${useBuildDiffs} -or $cfg.UseBuildDiffs), " +
            $"{Split(filter, "Filter")}, ${skipCustomProperties}, [QopsModule.QopsCmdlet]::ConvertHashtable($cfg.Placeholders, {placeholders}), ${inplace}, $false, $false, '', " +
            (owner == null ? "[NullString]::Value)" : $"'{owner}')"));

    private static string Split(string value, string setting) => $"[QopsModule.QopsCmdlet]::SplitBySemicolon({(value == null ? "$cfg." + setting : "'" + value + "'")})";

    public static string Git(string folder, string arguments)
    {
        var startInfo = new ProcessStartInfo("git", arguments) { WorkingDirectory = folder, RedirectStandardOutput = true, RedirectStandardError = true };
        using var process = Process.Start(startInfo);
        var output = process.StandardOutput.ReadToEnd();
        var error = process.StandardError.ReadToEnd();
        process.WaitForExit();
        return process.ExitCode == 0 ? output : throw new InvalidOperationException($"git {arguments}: {error}");
    }

    /// <summary>
    /// Commits all files of the repository; the commit's hash.
    /// </summary>
    public string Commit(string message = "commit")
    {
        Git(Repo, "add -A");
        Git(Repo, "-c user.name=t -c user.email=t@t commit -qm " + message);
        return Git(Repo, "rev-parse HEAD").Trim();
    }

    /// <summary>
    /// A random loopback address (127.x.y.z) for a server of a test.
    /// </summary>
    public static string Loopback() => $"127.{Random.Shared.Next(1, 255)}.{Random.Shared.Next(0, 256)}.{Random.Shared.Next(2, 255)}";

    /// <summary>
    /// The job's result; fails the test when the job runs longer than the time given (a wait with
    /// no bound of its own).
    /// </summary>
    public static T Within<T>(Func<T> job, int seconds = 30) => Task.Run(job).WaitAsync(TimeSpan.FromSeconds(seconds)).GetAwaiter().GetResult();

    public void Dispose()
    {
        _runspace.Dispose();
        Directory.Delete(Root, true);
    }
}

public record RunResult(Collection<PSObject> Objects, List<string> Errors, string Text)
{
    public object Single => Assert.Single(Objects).BaseObject;
}

public class RecordingHost : PSHost
{
    private readonly Guid _id = Guid.NewGuid();

    public override RecordingUserInterface UI { get; } = new RecordingUserInterface();
    public override string Name => "QopsTests";
    public override Version Version => new Version(1, 0);
    public override Guid InstanceId => _id;
    public override CultureInfo CurrentCulture => CultureInfo.InvariantCulture;
    public override CultureInfo CurrentUICulture => CultureInfo.InvariantCulture;
    public override void SetShouldExit(int exitCode) { }
    public override void EnterNestedPrompt() => throw new NotSupportedException();
    public override void ExitNestedPrompt() => throw new NotSupportedException();
    public override void NotifyBeginApplication() { }
    public override void NotifyEndApplication() { }
}

public class RecordingUserInterface : PSHostUserInterface
{
    public StringBuilder Text { get; } = new StringBuilder();
    public Queue<string> Answers { get; set; } = new Queue<string>();

    public override PSHostRawUserInterface RawUI => null;
    public override string ReadLine() => Answers.Dequeue();
    public override SecureString ReadLineAsSecureString() => throw new NotSupportedException();
    public override void Write(string value) => Text.Append(value);
    public override void Write(ConsoleColor foregroundColor, ConsoleColor backgroundColor, string value) => Text.Append(value);
    public override void WriteLine(string value) => Text.AppendLine(value);
    public override void WriteErrorLine(string value) => Text.AppendLine(value);
    public override void WriteDebugLine(string message) => Text.AppendLine(message);
    public override void WriteProgress(long sourceId, ProgressRecord record) { }
    public override void WriteVerboseLine(string message) => Text.AppendLine(message);
    public override void WriteWarningLine(string message) => Text.AppendLine(message);
    public override Dictionary<string, PSObject> Prompt(string caption, string message, Collection<FieldDescription> descriptions) => throw new NotSupportedException();
    public override PSCredential PromptForCredential(string caption, string message, string userName, string targetName) => throw new NotSupportedException();
    public override PSCredential PromptForCredential(string caption, string message, string userName, string targetName, PSCredentialTypes allowedCredentialTypes, PSCredentialUIOptions options) => throw new NotSupportedException();
    public override int PromptForChoice(string caption, string message, Collection<ChoiceDescription> choices, int defaultChoice) => throw new NotSupportedException();
}
