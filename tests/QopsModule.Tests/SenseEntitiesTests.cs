using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QopsModule.Tests;

/// <summary>
/// Qlik Sense mode against the stand-in: the server's tags, custom properties, data connections,
/// extensions and reload tasks, and reloads through the Repository Service, each job begun behind
/// the licence check with what the cmdlet does right after it, on entities named after this test
/// ("Ent" and a random part).
/// </summary>
public sealed class SenseEntitiesTests : IDisposable
{
    /// <summary>
    /// What the cmdlets do first: the engine connection, opened and closed, then $q, the Repository
    /// Service client; $fa, the repository's files. Filters parses -Filter into filters of a type
    /// as they do, for the module's calls that take filters; the calls that take items are given
    /// all of them (the repository's, or the server's).
    /// </summary>
    private const string Connect = "$a.ConnectProtected($false).Dispose(); $q = [QopsModule.QrsHelper]::new($c.Logger); $q.Connect($cfg, $c); " +
        "$fa = [QopsModule.QsFileAdapter]::Create($c.RootDir, $c.Logger, $cfg.EOL, $false, $null); function Filters($t, $s) { [QopsModule.QopsCmdlet]::SplitBySemicolon($s) | % { $t::FromString($_) } }; ";

    private readonly QopsSession _session = new QopsSession(typeof(InvokeBehindLicence));
    private readonly string _p = "Ent" + Guid.NewGuid().ToString("N")[..6];
    private static readonly string Host = new Uri(SenseStandIn.Url).Host;

    public SenseEntitiesTests()
    {
        SenseStandIn.SetConfig(_session);
    }

    public void Dispose() => _session.Dispose();

    private RunResult Behind(string script) => _session.Behind(Connect + script.Replace("{p}", _p));

    /// <summary>
    /// A job's results (see Out); it reports no error.
    /// </summary>
    private string[] Results(string script)
    {
        var result = Behind(script);
        Assert.Empty(result.Errors);
        return Out(result);
    }

    /// <summary>
    /// The objects of this test (other tests' entities left aside): each one's name without this
    /// test's part, and its status where it has one.
    /// </summary>
    private string[] Out(RunResult result) => result.Objects.Select(x => x.BaseObject switch
    {
        ExtensionResult e => e.Name + " " + e.Status,
        QopsActionResult r => r.Name + " " + r.Status,
        ReloadResult r => r.Name + " " + r.Status,
        ReloadTaskOutput o => o.Name + " " + o.Status,
        IQlikSenseBaseOutput o => o.Name,
        var o => o.ToString()
    }).Where(x => x.Contains(_p)).Select(x => x.Replace(_p, "")).ToArray();

    /// <summary>
    /// A call to the Repository Service as another user makes it (with the stand-in's API key).
    /// </summary>
    private static JToken Qrs(HttpMethod method, string path, JObject body = null) => SenseStandIn.Rest(method, "qrs/" + path, body);

    private JObject Record(string kind, string name) => (JObject)Qrs(HttpMethod.Get, $"{kind}?filter=name eq '{name.Replace("{p}", _p)}'").Single();

    private void Write(string file, string text)
    {
        var path = Path.Combine(_session.Repo, file.Replace("{p}", _p));
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text.Replace("{p}", _p).Replace("{host}", Host));
    }

    private string Read(string file) => File.ReadAllText(Path.Combine(_session.Repo, file.Replace("{p}", _p)));

    private static string Names(JToken list) => string.Join(" ", list.Select(x => (string)(x["name"] ?? x.SelectToken("definition.name")) + ((string)x["value"] is string v ? "=" + v : "")));

    /// <summary>
    /// The custom property Env (Dev or Prod, for all kinds) and the tag Gold, on the server.
    /// </summary>
    private void Properties()
    {
        Qrs(HttpMethod.Post, "custompropertydefinition", JObject.Parse("{name:'{p}Env',valueType:'Text',choiceValues:['Dev','Prod'],objectTypes:['App','DataConnection','ReloadTask','Extension']}".Replace("{p}", _p)));
        Qrs(HttpMethod.Post, "tag", new JObject { ["name"] = _p + " Gold" });
    }

    [Fact]
    public void Tags_BuildShowPrepare_AndBuildingBackRestoresARemovedTag()
    {
        Write("Tags/a.json", "{\"Name\": \"{p} A\"}");
        Write("Tags/b.json", "{\"Name\": \"{p} B\"}");
        const string build = "$q.CreateTags([QopsModule.QlikSenseTag[]]@($fa.LoadTags()), '')";

        Assert.Equal(new[] { " A Done", " B Done" }, Results(build));
        var shown = Behind("[QopsModule.QlikSenseBaseOutput]::Sort([QopsModule.TagWithId[]]@($q.GetTagsWithId()), 'name=desc', $c.Logger)")
            .Objects.Select(x => (TagWithId)x.BaseObject).Where(x => x.Name.StartsWith(_p)).ToList();
        Assert.Equal(new[] { _p + " B", _p + " A" }, shown.Select(x => x.Name));
        Assert.Equal((string)Record("tag", "{p} A")["id"], shown[1].Id);

        Directory.Delete(Path.Combine(_session.Repo, "Tags"), true);
        Assert.Equal(new[] { " A Done", " B Done" }, Results("$fa.SaveTagsFull([QopsModule.QlikSenseTag[]]@([QopsModule.QlikSenseBaseOutputNoId]::Sort([QopsModule.QlikSenseTag[]]@($q.GetTagsInfo()), '', $c.Logger)), $c.HookHelper)"));
        Qrs(HttpMethod.Delete, "tag/" + shown[1].Id);
        Results(build);

        Assert.Equal(_p + " A", (string)JObject.Parse(Read("Tags/{p} A.json"))["name"]);
        Assert.NotEqual(shown[1].Id, (string)Record("tag", "{p} A")["id"]);
        Assert.Equal(shown[0].Id, (string)Record("tag", "{p} B")["id"]);
    }

    [Fact]
    public void CustomProperties_BuildCreatesThenUpdates_ShowAndPrepareGiveTheirDefinitions_BuildingBackRestoresThem()
    {
        Write("CustomProperties/e.json", "{\"Name\": \"{p}Env\", \"valueType\": \"Text\", \"choiceValues\": [\"Dev\"], \"objectTypes\": [\"App\"]}");
        Write("CustomProperties/t.json", "{\"Name\": \"{p}Team\", \"valueType\": \"Text\", \"choiceValues\": [], \"objectTypes\": [\"App\", \"ReloadTask\"]}");
        const string build = "$q.CreateCustomProperties([QopsModule.QrsCustomProperty[]]@([QopsModule.QlikSenseBaseOutputNoId]::Sort([QopsModule.QrsCustomProperty[]]@($fa.LoadCustomProperties()), '', $c.Logger)))";
        Assert.Equal(new[] { "Env Done", "Team Done" }, Results(build));
        var id = (string)Record("custompropertydefinition", "{p}Env")["id"];

        Write("CustomProperties/e.json", "{\"Name\": \"{p}Env\", \"valueType\": \"Text\", \"choiceValues\": [\"Dev\", \"Prod\"], \"objectTypes\": [\"App\", \"Extension\"]}");
        Results(build);
        var shown = Behind("[QopsModule.QlikSenseBaseOutputNoId]::Sort([QopsModule.QrsCustomPropertyFull[]]@($q.GetCustomPropertiesWithId()), '', $c.Logger)")
            .Objects.Select(x => (QrsCustomPropertyFull)x.BaseObject).Single(x => x.Name == _p + "Env");
        Directory.Delete(Path.Combine(_session.Repo, "CustomProperties"), true);
        Assert.Equal(new[] { "Env Done", "Team Done" }, Results("$fa.SaveCustomProperties([QopsModule.QrsCustomProperty[]]@([QopsModule.QlikSenseBaseOutputNoId]::Sort([QopsModule.QrsCustomProperty[]]@($q.GetCustomProperties()), '', $c.Logger)), $c.HookHelper)"));

        var changed = Record("custompropertydefinition", "{p}Env");
        changed["choiceValues"] = new JArray("Test");
        Qrs(HttpMethod.Put, "custompropertydefinition/" + id, changed);
        Results(build);

        Assert.Equal((id, "Text", "Dev Prod", "App Extension"), (shown.Id, shown.ValueType, string.Join(" ", shown.ChoiceValues), string.Join(" ", shown.ObjectTypes)));
        Assert.Equal("Dev Prod", string.Join(" ", Record("custompropertydefinition", "{p}Env")["choiceValues"]));
        var file = JsonConvert.DeserializeObject<QrsCustomProperty>(Read("CustomProperties/{p}Team.json"));
        Assert.Equal(("Text", "", "App ReloadTask"), (file.ValueType, string.Join(" ", file.ChoiceValues), string.Join(" ", file.ObjectTypes)));
    }

    [Fact]
    public void DataConnections_BuildCreatesAndUpdates_ShowFilters_PrepareWritesThem_BuildingBackRestoresThem()
    {
        Properties();
        Write("DataConnections/f.json", "{\"Name\": \"{p} Files\", \"ConnectionString\": \"/data\", \"Type\": \"folder\", \"Properties\": [{\"server\": \"{host}\", \"tags\": [\"{p} Gold\"], \"customProperties\": [{\"name\": \"{p}Env\", \"values\": [\"Dev\"]}]}]}");
        Write("DataConnections/d.json", "{\"Name\": \"{p} Db\", \"ConnectionString\": \"CONNECT TO db\", \"Type\": \"ODBC\", \"Username\": \"u\"}");
        const string build = "$q.CreateDataConnections([QopsModule.DataConnection[]]@($fa.LoadDataConnections()), 'name=desc')";
        Assert.Equal(new[] { " Files Done", " Db Done" }, Results(build));
        var files = Record("dataconnection", "{p} Files");

        Write("DataConnections/f.json", "{\"Name\": \"{p} Files\", \"ConnectionString\": \"/data/new\", \"Type\": \"folder\", \"Properties\": [{\"server\": \"{host}\", \"customProperties\": [{\"name\": \"{p}Env\", \"values\": [\"Prod\"]}]}]}");
        Results(build);
        var shown = Results($"[QopsModule.QlikSenseBaseOutput]::Sort($a.GetDataconnections([QopsModule.QlikSensePrepareExtensionFilter[]]@(Filters ([QopsModule.QlikSensePrepareExtensionFilter]) 'Id={files["id"]};{{p}} D*')), '', $c.Logger)");
        Directory.Delete(Path.Combine(_session.Repo, "DataConnections"), true);
        var prepared = Results("$a.PrepareDataConnections([QopsModule.QlikSensePrepareExtensionFilter[]]@(Filters ([QopsModule.QlikSensePrepareExtensionFilter]) '{p}*'), '', $c.RootDir)");

        Qrs(HttpMethod.Put, "dataconnection/" + files["id"], new JObject { ["connectionstring"] = "/changed", ["customProperties"] = new JArray() });
        Results(build);

        Assert.Equal(new[] { " Db", " Files" }, shown);
        Assert.Equal(new[] { " Db Done", " Files Done" }, prepared);
        var updated = Record("dataconnection", "{p} Files");
        Assert.Equal(((string)files["id"], "/data/new", "", _p + "Env=Prod"), ((string)updated["id"], (string)updated["connectionstring"], Names(updated["tags"]), Names(updated["customProperties"])));
        var file = JsonConvert.DeserializeObject<DataConnection>(Read("DataConnections/{p} Files.json"));
        Assert.Equal(("/data/new", "folder", Host, _p + "Env=Prod"), (file.ConnectionString, file.Type, file.Properties.Single().server, string.Join(" ", file.Properties.Single().customProperties.Select(x => x.name + "=" + string.Join(",", x.values)))));
    }

    /// <summary>
    /// The repository's extensions {p}-chart (tag Gold, Env Dev; a .qext, a script named after it
    /// and lib/a.js) and {p}-map.
    /// </summary>
    private void Extensions()
    {
        Properties();
        Write("Extensions/{p}-chart.json", "{\"Name\": \"{p}-chart\", \"tags\": [{\"Name\": \"{p} Gold\"}], \"customProperties\": [{\"name\": \"{p}Env\", \"value\": \"Dev\", \"server\": \"{host}\"}]}");
        Write("Extensions/{p}-chart/{p}-chart.qext", "{\"name\": \"Chart\", \"type\": \"visualization\"}");
        Write("Extensions/{p}-chart/{p}-chart.js", "define([], {});");
        Write("Extensions/{p}-chart/lib/a.js", "// lib");
        Write("Extensions/{p}-map.json", "{\"Name\": \"{p}-map\", \"tags\": [], \"customProperties\": []}");
        Write("Extensions/{p}-map/{p}-map.qext", "{\"name\": \"Map\", \"type\": \"visualization\"}");
    }

    private const string BuildExtensions = "$a.BuildExtensions([QopsModule.ExtesionFilter[]]@(Filters ([QopsModule.ExtesionFilter]) '{p}*'), '', $c.RootDir, $false, ";

    private string[] Files(string folder) => Directory.GetFiles(Path.Combine(_session.Repo, folder.Replace("{p}", _p)), "*", SearchOption.AllDirectories)
        .Select(x => Path.GetRelativePath(_session.Repo, x).Replace(_p, "") + ": " + File.ReadAllText(x)).Order().ToArray();

    [Fact]
    public void Extensions_BuildUploadsThem_ShowListsThem()
    {
        Extensions();

        Assert.Equal(new[] { "-chart Done", "-map Done" }, Results(BuildExtensions + "$false)"));
        var shown = Results("[QopsModule.QlikSenseBaseOutput]::Sort($a.GetExtensions([QopsModule.ExtesionFilter[]]@(Filters ([QopsModule.ExtesionFilter]) '{p}-c*;{p}-m*')), 'name=desc', $c.Logger)");

        Assert.Equal(new[] { "-map", "-chart" }, shown);
        var chart = Record("extension", "{p}-chart");
        Assert.Equal((_p + " Gold", _p + "Env=Dev"), (Names(chart["tags"]), Names(chart["customProperties"])));
        Assert.Equal(new[] { $"/extensions/{_p}-chart/{_p}-chart.js", $"/extensions/{_p}-chart/{_p}-chart.qext", $"/extensions/{_p}-chart/lib/a.js" }, chart["references"].Select(x => (string)x["externalPath"]).Order());
    }

    [Theory]
    [InlineData(false, "Env=Dev")]
    [InlineData(true, "")]
    public void Extensions_PrepareWritesTheServersFilesAndProperties_AndBuildingBackRestoresThem(bool skipCustomProperties, string customProperties)
    {
        Extensions();
        Results(BuildExtensions + "$false)");
        var files = Files("Extensions");
        Directory.Delete(Path.Combine(_session.Repo, "Extensions"), true);

        var prepared = Results($"$a.PrepareExtensions([QopsModule.ExtesionFilter[]]@(Filters ([QopsModule.ExtesionFilter]) '{{p}}*'), '', $c.RootDir, ${skipCustomProperties})");
        Qrs(HttpMethod.Delete, "extension/" + Record("extension", "{p}-chart")["id"]);
        Results(BuildExtensions + "$false)");

        Assert.Equal(new[] { "-chart Done", "-map Done" }, prepared);
        Assert.Equal(files.Where(x => !x.StartsWith("Extensions/-chart.json") && !x.StartsWith("Extensions/-map.json")), Files("Extensions").Where(x => !x.StartsWith("Extensions/-chart.json") && !x.StartsWith("Extensions/-map.json")));
        var chart = JsonConvert.DeserializeObject<QrsExtensionFull>(Read("Extensions/{p}-chart.json"));
        Assert.Equal((_p + " Gold", customProperties), (string.Join(" ", chart.tags.Select(x => x.Name)), string.Join(" ", chart.customProperties.Select(x => x.name.Replace(_p, "") + "=" + x.value))));
        Assert.Equal(customProperties.Replace("Env", _p + "Env"), Names(Record("extension", "{p}-chart")["customProperties"]));
        Assert.Equal(new[] { $"/extensions/{_p}-chart/{_p}-chart.js", $"/extensions/{_p}-chart/{_p}-chart.qext", $"/extensions/{_p}-chart/lib/a.js" }, Record("extension", "{p}-chart")["references"].Select(x => (string)x["externalPath"]).Order());
    }

    [Fact]
    public void Extensions_BuildGoesToTheLocalName_PrepareTakesItBack_ReleaseGoesToTheOwnName()
    {
        Extensions();
        var mapped = Results("$fa.SetLocalExtension('{p}-chart', '{p}-dev', $c.RootDir, $cfg.GetHost()); $fa.SetLocalExtension('{p}-none', '{p}-x', $c.RootDir, $cfg.GetHost())");

        var built = Results(BuildExtensions + "$false)");
        Directory.Delete(Path.Combine(_session.Repo, "Extensions", _p + "-chart", "lib"), true);
        var prepared = Results("$a.PrepareExtensions([QopsModule.ExtesionFilter[]]@(Filters ([QopsModule.ExtesionFilter]) '{p}-*'), '', $c.RootDir, $false)");
        var released = Results(BuildExtensions + "$true)");

        Assert.Equal(new[] { "-chart Done", "-none Failed" }, mapped);
        Assert.Equal(new[] { "-dev Done", "-map Done" }, built);
        Assert.Equal(new[] { "-chart Done", "-map Done" }, prepared);
        Assert.Equal(new[] { "-chart Done", "-map Done" }, released);
        Assert.Equal(new[] { "Extensions/-chart/-chart.js: define([], {});", "Extensions/-chart/-chart.qext: {\"name\": \"Chart\", \"type\": \"visualization\"}", "Extensions/-chart/lib/a.js: // lib" }, Files("Extensions/{p}-chart"));
        Assert.Equal(new[] { $"/extensions/{_p}-dev/{_p}-dev.js", $"/extensions/{_p}-dev/{_p}-dev.qext", $"/extensions/{_p}-dev/lib/a.js" }, Record("extension", "{p}-dev")["references"].Select(x => (string)x["externalPath"]).Order());
        Assert.NotNull(Record("extension", "{p}-chart"));
    }

    [Fact]
    public void RemoveExtensions_ListsWithoutForce_RemovesWithIt_AndRefusesWithoutAFilter()
    {
        Extensions();
        Results(BuildExtensions + "$false)");
        const string remove = "$q.RemoveExtensions([QopsModule.QlikSenseRemoveExtensionFilter[]]@([QopsModule.QlikSenseRemoveExtensionFilter]::Sort([QopsModule.QlikSenseRemoveExtensionFilter[]]@(" +
            "Filters ([QopsModule.QlikSenseRemoveExtensionFilter]) '{p}-c*;{p}-none'), '', $c.Logger)), ";

        var typed = _session.Run("QOps-RemoveExtensions");
        var listed = Behind(remove + "$false)");
        var removed = Results(remove + "$true)");

        Assert.Contains("Filter is mandatory for RemoveExtensions", typed.Text);
        Assert.Equal(new[] { "-none Failed" }, Out(listed));
        Assert.Contains($"Found extensions: {_p}-chart. To remove them use -Force", listed.Text);
        Assert.Equal(new[] { "-chart Done", "-none Failed" }, removed);
        Assert.Equal(new[] { _p + "-map" }, Qrs(HttpMethod.Get, "extension").Select(x => (string)x["name"]).Where(x => x.StartsWith(_p)));
    }

    /// <summary>
    /// The apps {p} Sales (its reload loads a table) and {p} Stock (its reload fails: it loads from
    /// a file), and a task file for each, {p} Sales nightly (tag Gold, Env Prod) and {p} Stock
    /// nightly, bound to them by id.
    /// </summary>
    private (string Sales, string Stock) Tasks()
    {
        Properties();
        var apps = (SenseStandIn.MakeApp(_p + " Sales", "Sales:\nLOAD * Inline [\nRegion\nA\n];"), SenseStandIn.MakeApp(_p + " Stock", "Stock:\nLOAD Item FROM [lib://Data/stock.qvd] (qvd);"));
        Write("ReloadTasks/s.json", Task("Sales", apps.Item1, 1));
        Write("ReloadTasks/t.json", Task("Stock", apps.Item2, 0));
        return apps;
    }

    private static string Task(string app, string appId, int maxRetries) => "{\"Id\": \"task-" + app + "\", \"Name\": \"{p} " + app + " nightly\", \"app\": {\"id\": \"" + appId + "\", \"name\": \"{p} " + app + "\"}, \"enabled\": true, \"maxRetries\": " + maxRetries +
        ", \"Properties\": [{\"server\": \"{host}\", \"tags\": [\"{p} Gold\"], \"customProperties\": [{\"name\": \"{p}Env\", \"values\": [\"Prod\"]}]}]}";

    private const string BuildTasks = "$q.CreateReloadTasks([QopsModule.Dtos.QlikSense.ReloadTask[]]@($fa.LoadReloadTasks()), '')";

    private const string ShowTasks = "[QopsModule.ReloadTaskOutput]::Sort([QopsModule.ReloadTaskOutput[]]@($q.GetReloadTasksFull() | % { $_.GetOutput() }), '')";

    /// <summary>
    /// QOps-Reload -Detached -Filter Name={p}*.
    /// </summary>
    private const string Detached = "$a.Reload($c.RootDir, 'Name={p}*', $null, $true, [QopsModule.QopsCmdlet]::ConvertHashtable($cfg.Placeholders, $null), $false, $false, 0, '') | % { $_.GetReloadResult() }";

    /// <summary>
    /// QOps-Reload -Status' call: the tasks of the apps that the filter chooses, with their status.
    /// </summary>
    private static string Status(string filter, bool wait) =>
        $"$q.GetTasksWithStatus([QopsModule.QlikSenseTaskAppFilter[]]@(Filters ([QopsModule.QlikSenseTaskAppFilter]) '{filter}'), ${wait}, $true)";

    [Fact]
    public void Tasks_BuildBindsThemToTheBuiltApps_ShowAndPrepareGiveThem_BuildingBackRestoresThem()
    {
        var (built, stock) = Tasks();
        // Sales was built here from another server's app: App.local.json of its project names it;
        // Stock's app is found by its name.
        Write("Sales-prj/App.json", "{\"Id\": \"elsewhere-1\", \"Name\": \"{p} Sales\"}");
        Write("Sales-prj/App.local.json", "{\"Id\": \"" + built + "\", \"Name\": \"{p} Sales\"}");
        Write("ReloadTasks/s.json", Task("Sales", "elsewhere-1", 1));
        Write("ReloadTasks/t.json", Task("Stock", "elsewhere-2", 0));

        Assert.Equal(new[] { " Sales nightly Done", " Stock nightly Done" }, Results(BuildTasks));
        var id = (string)Record("reloadtask", "{p} Sales nightly")["id"];
        Write("ReloadTasks/s.json", Task("Sales", "elsewhere-1", 3));
        Results(BuildTasks);
        var shown = Behind(ShowTasks).Objects.Select(x => (ReloadTaskOutput)x.BaseObject).Where(x => x.Name.StartsWith(_p)).ToList();
        Directory.Delete(Path.Combine(_session.Repo, "ReloadTasks"), true);
        var prepared = Results("$fa.SaveReloadTasks([QopsModule.QrsReloadTaskFull[]]@([QopsModule.QlikSenseBaseOutputNoId]::Sort([QopsModule.QrsReloadTaskFull[]]@($q.GetReloadTasksFull()), '', $c.Logger)), $c.HookHelper, $cfg.GetHost())");

        Qrs(HttpMethod.Put, "reloadtask/" + id, new JObject { ["maxRetries"] = 9, ["tags"] = new JArray() });
        Results(BuildTasks);

        Assert.Equal((3, _p + " Gold"), ((int)Record("reloadtask", "{p} Sales nightly")["maxRetries"], Names(Record("reloadtask", "{p} Sales nightly")["tags"])));
        Assert.Equal(new[] { (id, built, "NeverStarted"), ((string)Record("reloadtask", "{p} Stock nightly")["id"], stock, "NeverStarted") }, shown.Select(x => (x.Id, x.AppId, x.Status)));
        Assert.Equal(new[] { " Sales nightly Done", " Stock nightly Done" }, prepared);
        var file = JsonConvert.DeserializeObject<QopsModule.Dtos.QlikSense.ReloadTask>(Read("ReloadTasks/{p} Sales nightly.json"));
        Assert.Equal((built, 3, Host, _p + " Gold", _p + "Env"), (file.app.id, file.maxRetries, file.Properties.Single().server, file.Properties.Single().tags.Single(), file.Properties.Single().customProperties.Single().name));
    }

    [Fact]
    public void TriggerTasks_RunThem_AndEachStatusEndsAsItsReloadEnds()
    {
        Tasks();
        Results(BuildTasks);

        var triggered = Results("$q.TriggerTasks([QopsModule.QrsReloadTaskFull[]]@([QopsModule.QlikSenseBaseOutputNoId]::Sort([QopsModule.QrsReloadTaskFull[]]@($q.GetReloadTasksFull()), '', $c.Logger)))");
        string[] shown;
        var deadline = DateTime.Now.AddSeconds(30);
        while ((shown = Results(ShowTasks)).Any(x => !x.Contains(" Finished")) && DateTime.Now < deadline)
        {
            Thread.Sleep(200);
        }

        Assert.Equal(new[] { " Sales nightly Triggered", " Stock nightly Triggered" }, triggered);
        Assert.Equal(new[] { " Sales nightly FinishedSuccess", " Stock nightly FinishedFail" }, shown);
    }

    [Fact]
    public void Reload_DetachedStartsEachAppsTask_StatusWaitsForThem_AndShowsTheLogsLastLines()
    {
        Tasks();

        var detached = Results(Detached);
        var status = QopsSession.Within(() => Behind("$r = " + Status("Name={p}*", true) + "; $q.PrintTaskLog([string[]]@($r | % Id), 2); $r | % { $_.GetReloadResult() }"));

        Assert.Equal(new[] { "Manually triggered reload of  Sales", "Manually triggered reload of  Stock" }, detached.Select(x => x.Split(" Started")[0].Split(" Finished")[0]));
        Assert.Equal(new[] { "Manually triggered reload of  Sales FinishedSuccess", "Manually triggered reload of  Stock FinishedFail" }, Out(status));
        Assert.Contains("Error: Cannot open file: lib://Data/stock.qvd", status.Text);
        Assert.Contains("1 fields found: Region", status.Text);
        Assert.DoesNotContain("Execution started", status.Text);
    }

    [Theory]
    [InlineData("Name={p} St*", "Stock")]
    [InlineData("Name={p}*,Stream=Finance", "")]
    public void ReloadStatus_ChoosesTheTasksByTheirAppsNameAndStream(string filter, string expected)
    {
        Tasks();
        Results(Detached);

        var chosen = Results(Status(filter, false) + " | % { $_.GetReloadResult() }");

        Assert.Equal(expected, string.Join(",", chosen.Select(x => x.Split(' ')[5])));
    }

    [Theory]
    [InlineData(false, "Env=Dev")]
    [InlineData(true, "")]
    public void Build_GivesTheAppTheTagsAndCustomPropertiesThatPrepareWroteForThisHost(bool skipCustomProperties, string customProperties)
    {
        Properties();
        var id = SenseStandIn.MakeApp(_p + " Budget", "Sales:\nLOAD * Inline [\nRegion\nA\n];");
        var properties = new JObject { ["tags"] = new JArray(new JObject { ["id"] = Record("tag", "{p} Gold")["id"] }), ["customProperties"] = new JArray(new JObject { ["value"] = "Dev", ["definition"] = new JObject { ["id"] = Record("custompropertydefinition", "{p}Env")["id"] } }) };
        Qrs(HttpMethod.Put, "app/" + id, properties);

        _session.Prepare("Id=" + id);
        Qrs(HttpMethod.Put, "app/" + id, new JObject { ["tags"] = new JArray(), ["customProperties"] = new JArray() });
        var built = Out(_session.Build("Id=" + id, skipCustomProperties: skipCustomProperties));

        Assert.Equal(new[] { " Budget Done" }, built);
        var app = Qrs(HttpMethod.Get, "app/" + id);
        Assert.Equal((_p + " Gold", customProperties.Replace("Env", _p + "Env")), (Names(app["tags"]), Names(app["customProperties"])));
    }
}
