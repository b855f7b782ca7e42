using Qlik.Engine;
using Qlik.Sense.Client;
using QopsModule.Helpers;

namespace QopsModule.Tests;

/// <summary>
/// Qlik Sense mode against the stand-in, apps on the server: QOps-Publish, QOps-Release -NoPull,
/// QOps-Reload (attached), QOps-ExportQVF and -ImportQVF, QOps-RemoveApps and QOps-CleanSessions,
/// each begun behind the licence check with what the cmdlet does right after it, on apps "Pub ...".
/// </summary>
public sealed class SenseAppsOnServerTests : IDisposable
{
    private const string Stream = "Pub Stream";
    private const string Script = "T:\nLOAD * Inline [\nRegion\nA\n];\nLET vSource = 'DB';";

    private readonly QopsSession _session = new QopsSession(typeof(InvokeBehindLicence));

    public SenseAppsOnServerTests()
    {
        SenseStandIn.SetConfig(_session);
    }

    public void Dispose() => _session.Dispose();

    private static ILocation Location => SenseStandIn.Location;

    private static string NewName() => "Pub " + Guid.NewGuid().ToString("N")[..8];

    /// <summary>
    /// An app of alice's with the script, reloaded; published to the stream under its name when
    /// one is given.
    /// </summary>
    private static string MakeApp(string name, string script = Script, string stream = null) => SenseStandIn.MakeApp(name, script, reload: true, stream: stream);

    private static SenseAppInfo[] Named(string name) => Location.GetAppIdentifiers().Where(x => x.AppName == name).Select(x => x.GetSenseAppInfo()).ToArray();

    private RunResult Behind(string call, bool force = false) => _session.Behind(call, force ? "-Force" : "");

    private static List<QopsActionResult> Results(RunResult result) => result.Objects.Select(x => (QopsActionResult)x.BaseObject).ToList();

    [Theory]
    [InlineData(false, false, false, "Done", "copy")]
    [InlineData(false, false, true, "Done", "source")]
    [InlineData(true, false, false, "Failed", "source")]
    [InlineData(true, true, false, "Done", "published")]
    public void Publish_PublishesACopyOrTheApp_OrReplacesTheStreamAppOfItsName(bool existing, bool force, bool removeArtefacts, string status, string result)
    {
        var name = NewName() + " sales";
        var source = MakeApp(name + " work", "LET vSource = 'new';");
        var published = existing ? MakeApp(name, "LET vSource = 'old';", Stream) : null;

        var output = Results(Behind($"$a.PublishDocuments(@('Id={source},Name={name},Stream={Stream}'), 'Name=desc', ${removeArtefacts})", force)).Single();

        var inStream = Named(name).Single(x => x.Stream == Stream);
        Assert.Equal(status, output.Status);
        Assert.Equal(result == "source" ? source : result == "published" ? published : inStream.Id, output.Id);
        Assert.Equal(result == "copy", output.Id != source && output.Id != published);
        Assert.Equal(status == "Done", output.Id == inStream.Id);
        Assert.Contains(status == "Done" ? "'new'" : "'old'", SenseStandIn.Script(inStream.Id));
        Assert.True(Location.HasAppWithId(source));
    }

    [Fact]
    public void Publish_AfterAPublishedSource_KeepsTheNextSource()
    {
        var name = NewName();
        var first = MakeApp(name + " one work", stream: Stream);
        var second = MakeApp(name + " two work");
        MakeApp(name + " two", stream: Stream);

        var output = Results(Behind($"$a.PublishDocuments(@('Id={first},Name={name} one,Stream={Stream}', 'Id={second},Name={name} two,Stream={Stream}'), 'Name=asc', $false)", true));

        Assert.Equal(new[] { "Done", "Done" }, output.Select(x => x.Status));
        Assert.True(Location.HasAppWithId(second));
    }

    [Theory]
    [InlineData(false, false)]
    [InlineData(true, true)]
    public void Release_BuildsTheFolder_AndReplacesTheStreamApp(bool inplace, bool removeArtefacts)
    {
        var name = NewName();
        var published = MakeApp(name, stream: Stream);
        using (var app = Location.App(Location.AppWithId(published)))
        {
            app.CreateBookmarkEx(SenseStandIn.J<GenericBookmarkProperties>("{qInfo:{qId:'b1',qType:'bookmark'},qMetaDef:{title:'First'}}"));
        }
        _session.Prepare("Id=" + published, includeBookmarks: true, allBookmarks: true, allSheets: true, allVariables: true);
        var bookmarkFile = Path.Combine(_session.Repo, name + "-prj", "Bookmarks", "b1.json");
        File.WriteAllText(bookmarkFile, File.ReadAllText(bookmarkFile).Replace("\"Published\": false", "\"Published\": true"));

        var output = Results(Behind($"$a.Release($c.RootDir, $null, @('Name={name}'), $true, @(''), @(''), $null, $null, $null, " +
            $"[QopsModule.QopsCmdlet]::ConvertHashtable($cfg.Placeholders, @{{ DB = 'prod' }}), $true, ${inplace}, ${removeArtefacts}, $null)")).Single();

        Assert.Equal((published, "Done"), (output.Id, output.Status));
        Assert.Contains("LET vSource = 'prod';", SenseStandIn.Script(published));
        Assert.Single(Named(name));
        using (var app = Location.App(Location.AppWithId(published)))
        {
            Assert.True(app.GetGenericBookmark("b1").Layout.Meta.Get<bool>("published"));
        }
        Assert.Equal(!removeArtefacts, Directory.Exists(Path.Combine(_session.Repo, name + "-prj")));
    }

    [Fact]
    public void Release_InPlace_AfterAnAppItHadToCreate_BuildsTheNextInPlace()
    {
        var name = NewName();
        var created = MakeApp(name + " a", stream: Stream);
        var published = MakeApp(name + " b", stream: Stream);
        _session.Prepare($"Name={name}*");
        SenseStandIn.Qrs.RemoveApp(created);
        using (var app = Location.App(Location.AppWithId(published)))
        {
            app.CreateBookmarkEx(SenseStandIn.J<GenericBookmarkProperties>("{qInfo:{qId:'b1',qType:'bookmark'},qMetaDef:{title:'First'}}"));
        }

        var output = Results(Behind($"$a.Release($c.RootDir, $null, @('Name={name}*'), $true, @(''), @(''), $null, $null, $null, " +
            "[QopsModule.QopsCmdlet]::ConvertHashtable($cfg.Placeholders, $null), $true, $true, $false, 'Name=asc')"));

        Assert.Equal(new[] { "Done", "Done" }, output.Select(x => x.Status));
        using (var app = Location.App(Location.AppWithId(published)))
        {
            Assert.NotNull(app.GetGenericBookmark("b1"));
        }
    }

    [Theory]
    [InlineData(Script, "Done")]
    [InlineData("T:\nLOAD * FROM [lib://Data/t.qvd] (qvd);", "Failed")]
    public void Reload_Attached_GivesTheEnginesResult(string script, string status)
    {
        var id = MakeApp(NewName(), script);

        var output = Results(Behind($"$a.Reload($c.RootDir, 'Id={id}', $null, $false, [QopsModule.QopsCmdlet]::ConvertHashtable($cfg.Placeholders, $null), $false, $false, 0, '')")).Single();

        Assert.Equal((id, status), (output.Id, output.Status));
    }

    [Fact]
    public void ExportQVF_WritesAFilePerApp_ThatImportQVFUploadsAsAnApp()
    {
        var name = NewName();
        var ids = new[] { MakeApp(name + " a/b.v2"), MakeApp(name + " c") };
        var folder = Path.Combine(_session.Root, "qvf");

        var exported = Results(Behind($"$a.ExportQVF('{folder}', @('Id={ids[0]}', 'Id={ids[1]}'), $false, '')"));
        var imported = Results(Behind($"$a.ImportQVF(@('{folder}/{name} a_b.v2.qvf', '{folder}/{name} c.qvf'), $false)"));

        Assert.Equal(ids.Select(x => (x, "Done")), exported.Select(x => (x.Id, x.Status)));
        Assert.Equal(new[] { name + " a_b.v2.qvf", name + " c.qvf" }, Directory.GetFiles(folder).Select(Path.GetFileName).Order());
        Assert.Equal(new[] { (name + " a_b", "Done"), (name + " c", "Done") }, imported.Select(x => (x.Name, x.Status)));
        Assert.All(imported, x => Assert.Equal(Script, SenseStandIn.Script(x.Id)));
        Assert.All(imported, x => Assert.NotEqual("", Location.AppWithId(x.Id).GetSenseAppInfo().LastReloadTime));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void RemoveApps_ListsTheAppsWithoutForce_AndDeletesThemWithIt(bool force)
    {
        var name = NewName();
        var id = MakeApp(name);

        var result = Behind($"$a.RemoveApps(@('Id={id}'), '')", force);

        Assert.Equal(force ? new[] { (id, "Done") } : new (string, string)[0], Results(result).Select(x => (x.Id, x.Status)));
        Assert.Equal(!force, result.Text.Contains($"Founded applications by mention ids: {name}."));
        Assert.Equal(!force, Location.HasAppWithId(id));
    }

    [Fact]
    public void RemoveApps_WithoutAFilter_RemovesNothing()
    {
        Assert.Contains("Filter is mandatory for removeApps", _session.Run("QOps-RemoveApps").Text);
    }

    [Fact]
    public void CleanSessions_EndsTheUsersProxySessions()
    {
        SenseStandIn.SetJwtConfig(_session, user: "pub");

        var result = Behind("$l = $a.ConnectProtected($false); $q = [QopsModule.QrsHelper]::new($c.Logger); $q.Connect($cfg, $c); $q.CleanSessions(); $l.Dispose()");
        SenseSignInTests.SetStored(_session, "JwtToken", SenseStandIn.Jwt("another key", "pub"));

        Assert.Contains("Sessions ended: 1", result.Text);
        Assert.Contains("401 Unauthorized", SenseAppsTests.Apps(_session, "*").Text);
    }
}
