using Newtonsoft.Json.Linq;

namespace QopsModule.Tests;

/// <summary>
/// The git jobs in Qlik Sense mode against the stand-in (QOps-Commit, -Push, -Pull, -Release with
/// pull, -Build -UseBuildDiffs), each begun behind the licence check with what the cmdlet does right
/// after it; the remote is a bare repository in the session's temporary folder.
/// </summary>
public sealed class GitTests : IDisposable
{
    private readonly QopsSession _session = new QopsSession(typeof(InvokeBehindLicence));
    private readonly string _remote;

    public GitTests()
    {
        SenseStandIn.SetConfig(_session);
        // The module's commits need an author; the session's HOME is new.
        File.WriteAllText(Path.Combine(_session.Home, ".gitconfig"), "[user]\n\tname = QOps test\n\temail = test@example.com\n");
        _remote = Path.Combine(_session.Root, "remote.git");
        QopsSession.Git(_session.Root, "init -q --bare remote.git");
        QopsSession.Git(_session.Repo, "checkout -q -b work");
    }

    public void Dispose() => _session.Dispose();

    private RunResult Job(string call) => _session.Behind("$a." + call.Replace("{remote}", _remote));

    /// <summary>
    /// The results' statuses; none for a job that gives null.
    /// </summary>
    private static string Statuses(RunResult result) => string.Join(" ", result.Objects.Select(x => ((QopsActionResult)x?.BaseObject)?.Status));

    /// <summary>
    /// An app of alice's with the given script, named "Git ..."; its project folder's name.
    /// </summary>
    private static (string Id, string Folder) MakeApp(string script)
    {
        var name = "Git " + Guid.NewGuid().ToString("N")[..8];
        return (SenseStandIn.MakeApp(name, script), name + "-prj");
    }

    private void Prepare(params string[] appIds) => _session.Prepare(string.Join(";", appIds.Select(x => "Id=" + x)));

    private string Remote(string arguments) => QopsSession.Git(_remote, arguments).Trim();

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void Commit_PreparesTheApps_UnlessNoPrepare_AndCommitsThemOnTheBranch_WithoutTheIgnoredFiles(bool noPrepare)
    {
        var (id, folder) = MakeApp("LET a = 1;");
        File.WriteAllText(Path.Combine(_session.Repo, "debug.log"), "");

        var result = Job($"Commit($c.RootDir, 'release', 'first', @('Id={id}'), @(), @('*.log'), '', ${noPrepare})");

        Assert.Equal(noPrepare ? "" : "Done", Statuses(result));
        Assert.Equal(("release", "first"), (QopsSession.Git(_session.Repo, "rev-parse --abbrev-ref HEAD").Trim(), QopsSession.Git(_session.Repo, "log -1 --format=%s").Trim()));
        var files = QopsSession.Git(_session.Repo, "ls-files").Split('\n');
        Assert.Equal(!noPrepare, files.Contains(folder + "/Script.qvs"));
        Assert.DoesNotContain("debug.log", files);
        Assert.Contains("*.log", File.ReadAllLines(Path.Combine(_session.Repo, ".gitignore")));
    }

    [Fact]
    public void Push_PreparesCommitsAndPushes_TheLocalBranchToTheRemoteOne()
    {
        var (id, folder) = MakeApp("LET a = 1;");

        var result = Job($"Push($c.RootDir, 'work', 'pushed', @('Id={id}'), @(), @(), 'main', '{{remote}}', '', $false)");

        Assert.Equal("Done", Statuses(result));
        Assert.Equal("pushed", Remote("log -1 --format=%s main"));
        Assert.Contains(folder + "/Script.qvs", Remote("ls-tree -r --name-only main").Split('\n'));
    }

    [Fact]
    public void Pull_IntoANewFolder_ClonesTheBranch_AndBuildsWithThePlaceholders()
    {
        var (id, _) = MakeApp("LET vSource = 'DB';");
        Prepare(id);
        _session.Commit("prepared");
        QopsSession.Git(_session.Repo, $"push -q \"{_remote}\" work:main");
        var clone = Path.Combine(_session.Root, "clone");
        Directory.CreateDirectory(clone);
        _session.Cd(clone);

        var result = (QopsActionResult)Job($"Pull($c.RootDir, 'main', [QopsModule.QopsCmdlet]::SplitBySemicolon($cfg.Filter), @(), @(), 'main', '{{remote}}', [QopsModule.QopsCmdlet]::ConvertHashtable($cfg.Placeholders, @{{ DB = 'prod' }}), '', $false)").Single;

        Assert.Equal((id, "Done"), (result.Id, result.Status));
        Assert.Contains("LET vSource = 'prod';", SenseStandIn.Script(id));
        Assert.Equal(Remote("rev-parse main"), QopsSession.Git(clone, "rev-parse main").Trim());
    }

    [Fact]
    public void Release_PullsBuildsAndPublishes_ToTheStreamThePulledProjectNames()
    {
        var (id, folder) = MakeApp("LET a = 1;");
        Prepare(id);
        _session.Commit("prepared");
        QopsSession.Git(_session.Repo, $"push -q \"{_remote}\" work:main");
        QopsSession.Git(_session.Root, "clone -q -b main remote.git clone");
        var stream = "Git releases " + Guid.NewGuid().ToString("N")[..8];
        var appJson = Path.Combine(_session.Repo, folder, "App.json");
        File.WriteAllText(appJson, File.ReadAllText(appJson).Replace("\"Stream\": \"\"", $"\"Stream\": \"{stream}\""));
        _session.Commit("stream");
        QopsSession.Git(_session.Repo, $"push -q \"{_remote}\" work:main");
        _session.Cd(Path.Combine(_session.Root, "clone"));

        var result = (QopsActionResult)Job($"Release($c.RootDir, 'main', 'Id={id}'.Split(';'), $false, $cfg.Reduce.Split(';'), $cfg.Ignore.Split(';'), 'main', [NullString]::Value, [NullString]::Value, " +
            "[QopsModule.QopsCmdlet]::ConvertHashtable($cfg.Placeholders, $null), $false, $false, $false, $null)").Single;

        Assert.Equal("Done", result.Status);
        Assert.NotEqual(id, result.Id);
        Assert.Equal(stream, (string)((JToken)SenseStandIn.Qrs.GetAppFullById(result.Id).stream)["name"]);
        Assert.Equal(result.Id, (string)JObject.Parse(File.ReadAllText(Path.Combine(_session.Root, "clone", folder, "App.local.json")))["ReleaseId"]);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void BuildWithDiffs_RebuildsOnlyTheAppsWhoseFilesChanged_SinceItsLastBuild(bool commit)
    {
        var (changed, changedFolder) = MakeApp("LET a = 1;");
        var (unchanged, _) = MakeApp("LET b = 1;");
        Prepare(changed, unchanged);
        _session.Commit("prepared");
        RunResult Build() => _session.Build($"Id={changed};Id={unchanged}", useBuildDiffs: true);
        Assert.Equal("Done Done", Statuses(Build()));
        File.AppendAllText(Path.Combine(_session.Repo, changedFolder, "Script.qvs"), "\nLET a = 2;");
        if (commit)
        {
            _session.Commit("changed");
        }
        using (var app = SenseStandIn.Location.App(unchanged))
        {
            app.SetScript("LET b = 'server';");
            app.DoSave();
        }

        var result = Build();

        Assert.Equal("Done Done", Statuses(result));
        Assert.Contains("LET a = 2;", SenseStandIn.Script(changed));
        Assert.Equal("LET b = 'server';", SenseStandIn.Script(unchanged));
    }

    [Theory]
    [InlineData("Push($c.RootDir, 'work', 'late', @(), @(), @(), 'old', '{remote}', '', $true)", "Could not push to another remote branch")]
    [InlineData("Pull($c.RootDir, 'old', @(), @(), @(), 'main', '{remote}', $null, '', $true)", "Could not pull from another remote branch")]
    public void UnderAnotherName_ABranchThatExists_IsNeitherPushedToNorPulledInto(string call, string message)
    {
        _session.Commit("base");
        QopsSession.Git(_session.Repo, "branch old");
        File.WriteAllText(Path.Combine(_session.Repo, "note.txt"), "");
        _session.Commit("second");
        QopsSession.Git(_session.Repo, $"remote add origin \"{_remote}\"");
        QopsSession.Git(_session.Repo, "push -q origin work:main old:old");
        var old = Remote("rev-parse old");

        var result = Job(call);

        Assert.Contains(message, result.Text);
        Assert.Equal((old, old), (Remote("rev-parse old"), QopsSession.Git(_session.Repo, "rev-parse old").Trim()));
    }

    [Theory]
    [InlineData("Push($c.RootDir, 'work', 'pushed', @(), @(), @(), 'main', '{remote}', '', $true)", "Repo doesnt contain any origin. Please, specify Url parameter")]
    [InlineData("Pull($c.RootDir, 'work', @(), @(), @(), 'main', '{remote}', $null, '', $false)", "Repo doesnt contain any origin and specified url is missing or invalid")]
    [InlineData("Release($c.RootDir, 'work', @(), $false, @(), @(), 'main', '{remote}', $null, $null, $false, $false, $false, $null)", "Repo doesnt contain any origin. Please, specify Url parameter")]
    public void AWrongRemoteUrl_StopsTheJob_BeforeAnyGitWork(string call, string message)
    {
        _session.Commit("base");

        var result = Job(call.Replace("{remote}", Path.Combine(_session.Root, "nowhere.git")));

        Assert.Contains(message, result.Text);
        Assert.Equal("", QopsSession.Git(_session.Repo, "remote").Trim());
        Assert.Equal("", Remote("branch"));
    }
}
