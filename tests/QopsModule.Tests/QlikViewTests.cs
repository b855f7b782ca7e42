using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace QopsModule.Tests;

/// <summary>
/// The QlikView-mode jobs, begun behind the licence check, on documents in the QlikView Desktop
/// stand-in's format and against the QMS stand-in (stubs/QmsServer) on a random loopback address.
/// </summary>
public sealed class QlikViewTests : IDisposable
{
    private readonly QopsSession _session = new QopsSession(typeof(InvokeBehindLicence));

    public QlikViewTests()
    {
        // The module's own setting that keeps the Windows-only window call off.
        Environment.SetEnvironmentVariable("QOps-ShowQlik", "true");
        _session.Run($"Import-Module '{typeof(QlikView.Application).Assembly.Location}'; QOps-SetMode QlikView");
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("QOps-ShowQlik", null);
        _session.Dispose();
    }

    private static void Write(string path, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    private static void Qvw(string path, string script, object variables = null) =>
        Write(path, new JObject { ["Script"] = script, ["Variables"] = JObject.FromObject(variables ?? new { }), ["HasData"] = true }.ToString());

    private static JObject Read(string path) => JObject.Parse(File.ReadAllText(path));

    private static string Variable(string name, string content) =>
        $"<Variables><Variable><Name>{name}</Name><Content>{content}</Content></Variable></Variables>";

    internal static string LoopbackUrl() => $"http://{QopsSession.Loopback()}:{Random.Shared.Next(20000, 60000)}";

    [Fact]
    public void Apps_ListsTheQvwFilesMatchingTheFilter_Sorted()
    {
        Qvw(Path.Combine(_session.Repo, "Budget.qvw"), "");
        Qvw(Path.Combine(_session.Repo, "sub", "Sales.qvw"), "");
        Write(Path.Combine(_session.Repo, "Notes.txt"), "");

        var all = _session.Behind("[QopsModule.Helpers.ViewAppInfo]::Sort([QopsModule.Helpers.ViewAppInfo[]]$a.ShowApps($c.RootDir, [QopsModule.QopsCmdlet]::SplitBySemicolon($cfg.Filter)), 'name=desc')");
        var sales = _session.Behind("$a.ShowApps($c.RootDir, @('*Sales*'))");

        Assert.Equal(new[] { "Sales", "Budget" }, all.Objects.Select(x => (string)x.Properties["Name"].Value));
        Assert.Equal(Path.Combine(_session.Repo, "sub", "Sales.qvw"), (string)Assert.Single(sales.Objects).Properties["Path"].Value);
    }

    [Fact]
    public void Prepare_Reduce_WritesProjectFolders_VariableFiles_AndTheReducedCopy()
    {
        var repo = _session.Repo;
        Qvw(Path.Combine(repo, "Sales.qvw"), "LOAD 1 as a AutoGenerate 1;", new { vA = "1", vB = "=Sum(a)" });
        Qvw(Path.Combine(repo, "sub", "Budget.qvw"), "LOAD 2 as b AutoGenerate 1;");
        // A variable the document no longer has.
        Write(Path.Combine(repo, "Sales_variables", "Sales_vOld.xml"), Variable("vOld", "0"));

        var result = _session.Prepare("*", reduce: "*Sales*");

        Assert.Equal(2, result.Objects.Count);
        Assert.Equal("LOAD 1 as a AutoGenerate 1;", File.ReadAllText(Path.Combine(repo, "Sales-prj", "LoadScript.txt")));
        Assert.Equal("LOAD 2 as b AutoGenerate 1;", File.ReadAllText(Path.Combine(repo, "sub", "Budget-prj", "LoadScript.txt")));
        Assert.Equal(new[] { "Sales_vA.xml", "Sales_vB.xml" }, Directory.GetFiles(Path.Combine(repo, "Sales_variables")).Select(Path.GetFileName).Order());
        var vB = XDocument.Load(Path.Combine(repo, "Sales_variables", "Sales_vB.xml")).Root.Element("Variable");
        Assert.Equal(("vB", "=Sum(a)"), (vB.Element("Name").Value, vB.Element("Content").Value));
        // The reduce list matches Sales only; its reduced copy has no data, the document keeps its own.
        Assert.False((bool)Read(Path.Combine(repo, "Sales-Reduce", "Sales.qv_"))["HasData"]);
        Assert.True((bool)Read(Path.Combine(repo, "Sales.qvw"))["HasData"]);
        Assert.False(Directory.Exists(Path.Combine(repo, "sub", "Budget-Reduce")));
    }

    [Fact]
    public void Build_RebuildsEachDocumentFromItsProjectFolderAndVariables()
    {
        var repo = _session.Repo;
        Write(Path.Combine(repo, "Sales-prj", "LoadScript.txt"), "LOAD 1 as a AutoGenerate 1;");
        Write(Path.Combine(repo, "Sales_variables", "Sales_vA.xml"), Variable("vA", "42"));
        Directory.CreateDirectory(Path.Combine(repo, "Sales-Reduce"));
        Write(Path.Combine(repo, "sub", "Budget-prj", "LoadScript.txt"), "LOAD 2 as b AutoGenerate 1;");
        RunResult Build(string filter) => _session.Build(filter, reduce: "*Sales*", reload: true, placeholders: "@{ env = 'dev' }");

        var result = Build("*");

        Assert.Equal(2, result.Objects.Count);
        var sales = Read(Path.Combine(repo, "Sales.qvw"));
        Assert.Equal("LOAD 1 as a AutoGenerate 1;", (string)sales["Script"]);
        Assert.Equal("42", (string)sales["Variables"]["vA"]);
        // Sales is in the reduce list and has a -Reduce folder: reloaded on its reduced model.
        Assert.Equal(Path.Combine(repo, "Sales-Reduce", "Sales.qv_"), (string)sales["Variables"]["vModelFilePath"]);
        Assert.True((bool)sales["HasData"]);
        var budget = Read(Path.Combine(repo, "sub", "Budget.qvw"));
        Assert.Equal(("LOAD 2 as b AutoGenerate 1;", false), ((string)budget["Script"], (bool)budget["HasData"]));
        Assert.Empty(Directory.GetFiles(repo, "*__temp__*", SearchOption.AllDirectories));

        // A filter that matches no project builds nothing.
        var built = File.GetLastWriteTimeUtc(Path.Combine(repo, "Sales.qvw"));
        Assert.Empty(Build("*Nothing*").Objects);
        Assert.Equal(built, File.GetLastWriteTimeUtc(Path.Combine(repo, "Sales.qvw")));
    }

    [Fact]
    public void Release_CopiesTheBuiltDocumentsToTheFinalPath_WithoutProjectFiles()
    {
        var repo = _session.Repo;
        var final = Path.Combine(_session.Root, "final");
        Write(Path.Combine(repo, "Sales-prj", "LoadScript.txt"), "LOAD 1 as a AutoGenerate 1;");
        Write(Path.Combine(repo, "Sales_variables", "Sales_vA.xml"), Variable("vA", "1"));
        Write(Path.Combine(repo, "Sales-Reduce", "Sales.qv_"), "");

        _session.Behind("$a.Release($c.RootDir, $null, @('*'), $false, @('*Sales*'), $cfg.Ignore.Split(';'), $null, $null, '" + final + "', " +
            "[QopsModule.QopsCmdlet]::ConvertHashtable($cfg.Placeholders, $null), $true, $false, $false, $null)");

        Assert.Equal(new[] { ".qopsconfig", "Sales.qvw" }, Directory.GetFiles(final, "*", SearchOption.AllDirectories).Select(x => Path.GetRelativePath(final, x)).Order());
        Assert.Equal("LOAD 1 as a AutoGenerate 1;", (string)Read(Path.Combine(final, "Sales.qvw"))["Script"]);
    }

    [Theory]
    [InlineData("Sales*", "Sales.qvw", true)]
    // A document the reload fails on ends its task as Failed; the poll ends there too.
    [InlineData("Broken*", "Broken.qvw", false)]
    public void Reload_RunsATaskOnTheManagementServiceForEachMatchingDocument(string filter, string document, bool reloaded)
    {
        var repo = _session.Repo;
        Qvw(Path.Combine(repo, "Sales.qvw"), "");
        Qvw(Path.Combine(repo, "Budget.qvw"), "");
        Write(Path.Combine(repo, "Broken.qvw"), "not a document");
        var url = LoopbackUrl();
        using var server = new QmsServer.Server(url, repo);
        server.Start();

        // Times out when the poll never ends.
        var result = QopsSession.Within(() => _session.Behind($"$a.Reload($c.RootDir, '{filter}', '{url}/QMS/Service', $false, " +
            "[QopsModule.QopsCmdlet]::ConvertHashtable($cfg.Placeholders, $null), $false, $false, 0, '')"));

        Assert.Empty(result.Errors);
        Assert.Contains(document + Environment.NewLine, result.Text);
        Assert.Equal(reloaded, File.ReadAllText(Path.Combine(repo, document)).Contains("\"LastReload\": \"", StringComparison.Ordinal));
        Assert.Null(Read(Path.Combine(repo, "Budget.qvw"))["LastReload"]);
    }
}
