using System.IO.Compression;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Qlik.Engine;
using Qlik.Sense.Client;
using QopsModule.Helpers;

namespace QopsModule.Tests;

/// <summary>
/// QlikSaaS mode against the Qlik Cloud routes of the stand-in (SenseStandIn's server, signed in
/// with its API key): each job begun behind the licence check with what the cmdlet does right after
/// it, on apps (named "Cloud ...", removed after each test) in spaces made here.
/// </summary>
public class SaasTests : IDisposable
{
    private readonly QopsSession _session = new QopsSession(typeof(InvokeBehindLicence));

    /// <summary>
    /// The cloud's engine, as the key's user opens apps in it.
    /// </summary>
    private static readonly Lazy<QcsLocation> Engine = new Lazy<QcsLocation>(() =>
    {
        var location = (QcsLocation)QcsLocation.FromUri(SenseStandIn.Url);
        location.AsApiKey(SenseStandIn.ApiKey);
        return location;
    });

    public SaasTests()
    {
        SetConfig(SenseStandIn.ApiKey);
    }

    private void SetConfig(string apiKey) => _session.Run($"QOps-SetConfig -Mode QlikSaaS -SenseURL {SenseStandIn.Url} -ApiKey {apiKey}");

    /// <summary>
    /// Runs script behind the licence check (see QopsSession.Behind), with $helper, the module's
    /// cloud client.
    /// </summary>
    private RunResult Behind(string script, string switches = "") => _session.Behind("$helper = [QopsModule.Helpers.QlikSaasHelper]::new($cfg, $c.Logger, $c); " + script, switches);

    /// <summary>
    /// A call to the cloud's REST API, as the tenant's user makes it.
    /// </summary>
    private static JToken Cloud(HttpMethod method, string path, object body = null) => SenseStandIn.Rest(method, "api/v1/" + path, body);

    private static string MakeSpace(string name, string type = "shared") => (string)Cloud(HttpMethod.Post, "spaces", new JObject { ["name"] = name, ["type"] = type })["id"];

    private static JToken AppAttributes(string id) => Cloud(HttpMethod.Get, "apps/" + id)["attributes"];

    /// <summary>
    /// A new app of the key's user, made through the module's cloud client, in a shared space (a
    /// new one unless given).
    /// </summary>
    private string App(string name, string space = null)
    {
        if (space == null)
        {
            space = name + " Team " + Guid.NewGuid().ToString("N")[..6];
            MakeSpace(space);
        }
        return (string)Behind($"$app = $helper.CreateAppWithName('{name}', $null); $helper.SetAppSpace($app.AppId, '{space}'); $app.AppId").Single;
    }

    /// <summary>
    /// Uploads an extension to the cloud as its user does: a zip file with the .qext file.
    /// </summary>
    private static void UploadExtension(string name, string qext)
    {
        var zip = new MemoryStream();
        using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
        using (var file = new StreamWriter(archive.CreateEntry(name + ".qext").Open()))
        {
            file.Write(qext);
        }
        Cloud(HttpMethod.Post, "extensions", zip.ToArray());
    }

    /// <summary>
    /// Gives the app content as its user makes it: a script loading Region (A, B) and setting
    /// vSource to the placeholder $(Source), reloaded; sheet s1 with widget w1 of a new cloud
    /// extension (its name is given back), variable vLimit, bookmark b1 (Region A), the media file
    /// logo.png.
    /// </summary>
    private static string Fill(string appId)
    {
        var extension = "cloud-gauge-" + Guid.NewGuid().ToString("N")[..6];
        UploadExtension(extension, "{\"name\": \"Cloud gauge\", \"type\": \"visualization\"}");
        using var app = Engine.Value.App(appId);
        app.SetScript("///$tab Main\nT:\nLOAD * Inline [\nRegion\nA\nB\n];\nLET vSource = '$(Source)';\n");
        app.DoReload();
        app.CreateSheet("s1", SenseStandIn.J<SheetProperties>("{qInfo:{},qMetaDef:{title:'Overview'},rows:12,columns:24,cells:[{name:'w1',row:0,col:0,colspan:12,rowspan:6}]}"))
            .CreateChild<GenericObject>(SenseStandIn.J<GenericObjectProperties>("{qInfo:{qId:'w1',qType:'" + extension + "'}}"));
        app.CreateVariableEx(new VariableProperties { Name = "vLimit", Definition = "=100" });
        app.GetField("Region").Select("A", false);
        app.CreateBookmarkEx(SenseStandIn.J<GenericBookmarkProperties>("{qInfo:{qId:'b1',qType:'bookmark'},qMetaDef:{title:'First'}}"));
        app.DoSave();
        Cloud(HttpMethod.Put, $"apps/{appId}/media/files/logo.png", new byte[] { 1, 2, 3 });
        return extension;
    }

    private QopsActionResult Prepare(string appId) => (QopsActionResult)_session.Prepare("Id=" + appId, includeBookmarks: true, allBookmarks: true, skipCustomProperties: true).Single;

    private QopsActionResult Build(string appId, bool reload = false, bool diffs = false, bool inplace = false, string placeholders = "$null") =>
        (QopsActionResult)_session.Build("Id=" + appId, includeBookmarks: true, allBookmarks: true, reload: reload, useBuildDiffs: diffs, placeholders: placeholders, inplace: inplace).Single;

    /// <summary>
    /// The build hash the module keeps in the app's LOGO image: the commit.
    /// </summary>
    private string BuildHash(string appId) => (string)JObject.Parse((string)Behind($"$helper.GetAppHashFromQlik('{appId}')").Single)["Hash"];

    private static string Script(string appId)
    {
        using var app = Engine.Value.App(appId);
        return app.GetScript();
    }

    public void Dispose()
    {
        foreach (var app in Cloud(HttpMethod.Get, "apps?limit=1000")["data"].Where(x => ((string)x["attributes"]["name"]).StartsWith("Cloud ")))
        {
            Cloud(HttpMethod.Delete, "apps/" + app["attributes"]["id"]);
        }
        _session.Dispose();
    }

    [Fact]
    public void RemoveApps_NamesTheAppsOfTheIds_AndRemovesThemWithForce()
    {
        var orders = App("Cloud Orders");
        var notes = App("Cloud Notes");

        var listed = Behind($"$a.RemoveApps(@('Id={orders}'), '')");
        var removed = Behind($"$a.RemoveApps(@('Id={orders}', 'Id=missing'), '')", "-Force");

        Assert.Empty(listed.Objects);
        Assert.Contains("Founded applications by mention ids: Cloud Orders.To remove application use force key", listed.Text);
        var result = (QopsActionResult)removed.Single;
        Assert.Equal((orders, "Cloud Orders", "Done"), (result.Id, result.Name, result.Status));
        Assert.Equal("App not found", (string)Cloud(HttpMethod.Get, "apps/" + orders)["errors"][0]["title"]);
        Assert.Equal("Cloud Notes", (string)AppAttributes(notes)["name"]);
    }

    [Fact]
    public void Publish_PublishesToTheManagedSpaceByName_MakingIt_AndReplacesThereWithForce()
    {
        var ledger = App("Cloud Ledger");
        var space = "Cloud Released " + Guid.NewGuid().ToString("N")[..6];
        var filter = $"'Id={ledger},Name=Cloud Ledger,Stream={space},Owner=dave'";

        var first = (QopsActionResult)Behind($"$a.PublishDocuments(@({filter}), '', $false)").Single;
        var again = (QopsActionResult)Behind($"$a.PublishDocuments(@({filter}), '', $false)").Single;
        var replaced = (QopsActionResult)Behind($"$a.PublishDocuments(@({filter}), '', $false)", "-Force").Single;

        var published = Cloud(HttpMethod.Get, "apps?limit=1000")["data"].Select(x => x["attributes"]).Single(x => (string)x["originAppId"] == ledger);
        Assert.Equal(((string)published["id"], "Done"), (first.Id, first.Status));
        Assert.Equal("Failed", again.Status);
        Assert.Equal(((string)published["id"], "Done"), (replaced.Id, replaced.Status));
        var managed = Cloud(HttpMethod.Get, "spaces?limit=1000")["data"].Single(x => (string)x["name"] == space);
        Assert.Equal(("managed", (string)managed["id"], true, "dave"), ((string)managed["type"], (string)published["spaceId"], (bool)published["published"], (string)published["owner"]));
        Assert.False((bool)AppAttributes(ledger)["published"]);
    }

    [Fact]
    public void ShowExtensions_ListsTheCloudsExtensionsOfTheFilter()
    {
        UploadExtension("cloud-chart", "{\"name\": \"Cloud chart\", \"type\": \"visualization\", \"version\": \"1.2.0\"}");

        var shown = (QlikSenseBaseOutput)Behind("[QopsModule.QlikSenseBaseOutput]::Sort($a.GetExtensions([QopsModule.ExtesionFilter[]]@([QopsModule.QopsCmdlet]::SplitBySemicolon('Name=cloud-chart*') | % { [QopsModule.ExtesionFilter]::FromString($_) })), '', $c.Logger)").Single;

        Assert.Equal("cloud-chart", shown.Name);
        Assert.Equal("visualization", (string)Cloud(HttpMethod.Get, "extensions?limit=1000")["data"].Single(x => (string)x["id"] == shown.Id)["type"]);
    }

    [Fact]
    public void ShowDataConnections_ListsTheCloudsDataConnectionsOfTheFilter()
    {
        var id = (string)Cloud(HttpMethod.Post, "data-connections", new JObject { ["name"] = "CloudWarehouse", ["connectionstring"] = "CUSTOM CONNECT TO \"provider=warehouse;\"", ["type"] = "ODBC" })["id"];

        var shown = (QlikSenseBaseOutput)Behind("[QopsModule.QlikSenseBaseOutput]::Sort($a.GetDataconnections([QopsModule.QlikSensePrepareExtensionFilter[]]@([QopsModule.QopsCmdlet]::SplitBySemicolon('Name=CloudWare*') | % { [QopsModule.QlikSensePrepareExtensionFilter]::FromString($_) })), '', $c.Logger)").Single;

        Assert.Equal((id, "CloudWarehouse"), (shown.Id, shown.Name));
    }

    [Fact]
    public void ListsFollowTheNextLinks_AcrossPages()
    {
        var names = Enumerable.Range(1, 2 * QlikServer.Routes.CloudPageSize + 1).Select(x => $"Cloud Page {Guid.NewGuid():N} {x}").ToList();
        names.ForEach(x => MakeSpace(x));

        var spaces = Behind("$helper.GetSpaces()").Objects.Select(x => ((Space)x.BaseObject).name);

        // Each of them once: no page left out, none read twice.
        Assert.Equal(names.Order(), spaces.Where(names.Contains).Order());
    }

    [Fact]
    public void AWrongApiKey_IsRefused_AndTheCmdletSaysSo()
    {
        SetConfig("not-the-key");

        var result = Behind("$a.GetExtensions([QopsModule.ExtesionFilter[]]@([QopsModule.ExtesionFilter]::FromString('*')))");

        Assert.Empty(result.Objects);
        Assert.Contains("Unauthorized", Assert.Single(result.Errors));
    }

    [Fact]
    public void Apps_FiltersByNameIdOwnerAndSpace_WithTheLastReloadTime()
    {
        var sales = App("Cloud Sales");
        var stock = App("Cloud Stock");
        using (var app = Engine.Value.App(sales))
        {
            app.DoReload();
        }
        var salesSpace = (string)Cloud(HttpMethod.Get, "spaces/" + AppAttributes(sales)["spaceId"])["name"];
        List<SenseAppInfo> Show(string filter) => Behind($"$a.ShowApps($c.RootDir, @('{filter}'))").Objects.Select(x => (SenseAppInfo)x.BaseObject).ToList();

        var bySpace = Assert.Single(Show("Space=" + salesSpace));
        var byNameAndOwner = Assert.Single(Show("Name=Cloud Sto*,Owner=developer"));
        var byId = Assert.Single(Show("Id=" + stock));

        Assert.Equal((sales, salesSpace, "developer"), (bySpace.Id, bySpace.Stream, bySpace.Owner.name));
        Assert.Matches(new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d$"), bySpace.LastReloadTime);
        Assert.Equal((stock, stock), (byNameAndOwner.Id, byId.Id));
    }

    [Fact]
    public void Prepare_WritesTheApp_WithItsCloudExtensionAndMediaFiles()
    {
        var id = App("Cloud Gauge");
        var extension = Fill(id);

        var result = Prepare(id);

        var folder = Path.Combine(_session.Repo, "Cloud Gauge-prj");
        Assert.Equal((id, "Done"), (result.Id, result.Status));
        Assert.Contains("LET vSource = '$(Source)';", File.ReadAllText(Path.Combine(folder, "Script.qvs")));
        Assert.True(File.Exists(Path.Combine(folder, "Sheets/s1/Widgets/w1.json")));
        Assert.Equal("{\"name\": \"Cloud gauge\", \"type\": \"visualization\"}", File.ReadAllText(Path.Combine(folder, $"Extensions/{extension}/{extension}/{extension}.qext")));
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(folder, $"LibraryContent/AppContent/api/v1/apps/{id}/media/files/logo.png")));
    }

    [Fact]
    public void Build_BySpace_MakesANewAppInTheSpaceOfTheFolder_WithPlaceholdersAndReload_ThenBuildsInplaceIntoIt()
    {
        var source = App("Cloud Stores");
        Fill(source);
        Prepare(source);
        var space = (string)AppAttributes(source)["spaceId"];
        var spaceName = (string)Cloud(HttpMethod.Get, "spaces/" + space)["name"];
        Cloud(HttpMethod.Delete, "apps/" + source);

        var built = (QopsActionResult)_session.Build("Space=" + spaceName, includeBookmarks: true, allBookmarks: true, reload: true, placeholders: "@{ '$(Source)' = 'Warehouse' }").Single;
        string vSource;
        using (var app = Engine.Value.App(built.Id))
        {
            vSource = app.GetVariableList().Layout.VariableList.Items.Single(x => x.Name == "vSource").Definition;
        }
        var again = Build(source, inplace: true);

        Assert.Equal("Done", built.Status);
        Assert.NotEqual(source, built.Id);
        Assert.Equal(("Cloud Stores", space), ((string)AppAttributes(built.Id)["name"], (string)AppAttributes(built.Id)["spaceId"]));
        Assert.Equal("Warehouse", vSource);
        Assert.Equal((built.Id, "Done"), (again.Id, again.Status));
    }

    [Fact]
    public void BuildDiffs_KeepTheCommitInTheLogo_AndLeaveTheAppWhileItMatches()
    {
        var id = App("Cloud Diffs");
        Fill(id);
        Prepare(id);
        var first = _session.Commit();

        var built = Build(id, diffs: true);
        var firstHash = BuildHash(id);
        using (var app = Engine.Value.App(id))
        {
            app.SetScript("///$tab Main\n// changed on the server\n");
            app.DoSave();
        }
        var unchanged = Build(id, diffs: true);
        var scriptLeft = Script(id);
        File.AppendAllText(Path.Combine(_session.Repo, "Cloud Diffs-prj/Script.qvs"), "LET vMore = 1;\n");
        var second = _session.Commit();
        var changed = Build(id, diffs: true);

        Assert.Equal(("Done", "Done", "Done"), (built.Status, unchanged.Status, changed.Status));
        Assert.Equal(first, firstHash);
        Assert.Equal("///$tab Main\n// changed on the server\n", scriptLeft);
        Assert.EndsWith("LET vMore = 1;\n", Script(id));
        Assert.Equal(second, BuildHash(id));
    }

    [Fact]
    public void BuildInplace_AfterAnAppItHadToCreate_BuildsTheNextInplace()
    {
        var created = App("Cloud Inplace A");
        var kept = App("Cloud Inplace B");
        _session.Prepare($"Id={created};Id={kept}", skipCustomProperties: true);
        Cloud(HttpMethod.Delete, "apps/" + created);
        using (var app = Engine.Value.App(kept))
        {
            app.CreateBookmarkEx(SenseStandIn.J<GenericBookmarkProperties>("{qInfo:{qId:'b1',qType:'bookmark'},qMetaDef:{title:'First'}}"));
            app.DoSave();
        }

        var output = Behind($"$a.BuildDocuments($false, $false, $c.RootDir, $false, @(''), $false, $false, @('Id={created}', 'Id={kept}'), $true, " +
            "[QopsModule.QopsCmdlet]::ConvertHashtable($cfg.Placeholders, $null), $true, $false, $false, 'Name=asc', [NullString]::Value)");

        Assert.Equal(new[] { "Done", "Done" }, output.Objects.Select(x => ((QopsActionResult)x.BaseObject).Status));
        using (var app = Engine.Value.App(kept))
        {
            Assert.NotNull(app.GetGenericBookmark("b1"));
        }
    }

    [Fact]
    public void ReleaseNoPull_PublishesTheBuildToTheManagedSpaceOfTheFolder_WithItsBookmarksAndHash()
    {
        var source = App("Cloud Shelf");
        Fill(source);
        Prepare(source);
        var folder = Path.Combine(_session.Repo, "Cloud Shelf-prj");
        var space = "Cloud Shelf Released " + Guid.NewGuid().ToString("N")[..6];
        var appJson = JObject.Parse(File.ReadAllText(Path.Combine(folder, "App.json")));
        (appJson["Published"], appJson["Space"]) = (true, space);
        File.WriteAllText(Path.Combine(folder, "App.json"), appJson.ToString());
        var bookmark = JObject.Parse(File.ReadAllText(Path.Combine(folder, "Bookmarks/b1.json")));
        bookmark["Published"] = true;
        File.WriteAllText(Path.Combine(folder, "Bookmarks/b1.json"), bookmark.ToString());
        var commit = _session.Commit();

        var released = (QopsActionResult)Behind($"$a.Release($c.RootDir, $null, @('Id={source}'), $true, @(''), @(''), $null, $null, $null, " +
            "[QopsModule.QopsCmdlet]::ConvertHashtable($cfg.Placeholders, $null), $true, $false, $false, $null)").Single;

        var published = AppAttributes(released.Id);
        Assert.Equal("Done", released.Status);
        Assert.Equal((true, space, "managed"), ((bool)published["published"], (string)Cloud(HttpMethod.Get, "spaces/" + published["spaceId"])["name"], (string)Cloud(HttpMethod.Get, "spaces/" + published["spaceId"])["type"]));
        Assert.Equal("App not found", (string)Cloud(HttpMethod.Get, "apps/" + published["originAppId"])["errors"][0]["title"]);
        using (var app = Engine.Value.App(released.Id))
        {
            Assert.True(app.GetGenericBookmark("b1").Layout.Meta.Get<bool>("published"));
        }
        Assert.Equal(released.Id, (string)JObject.Parse(File.ReadAllText(Path.Combine(folder, "App.local.json")))["ReleaseId"]);
        Assert.Equal(commit, BuildHash(released.Id));
    }

    [Fact]
    public void Reload_ReloadsTheAppsOfTheFilter()
    {
        var space = "Cloud Reloads " + Guid.NewGuid().ToString("N")[..6];
        MakeSpace(space);
        var first = App("Cloud Reload One", space);
        var second = App("Cloud Reload Two", space);
        var other = App("Cloud Reload Other");

        var results = Behind($"$a.Reload($c.RootDir, 'Space={space}', $null, $false, [QopsModule.QopsCmdlet]::ConvertHashtable($cfg.Placeholders, $null), $false, $false, 0, '')").Objects.Select(x => (QopsActionResult)x.BaseObject);

        Assert.Equal(new[] { (first, "Done"), (second, "Done") }, results.Select(x => (x.Id, x.Status)));
        Assert.NotEqual(JTokenType.Null, AppAttributes(first)["lastReloadTime"].Type);
        Assert.Equal(JTokenType.Null, AppAttributes(other)["lastReloadTime"].Type);
    }
}
