using System.IO.Compression;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json.Linq;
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

    public SaasTests()
    {
        SetConfig(SenseStandIn.ApiKey);
    }

    private void SetConfig(string apiKey) => _session.Run($"QOps-SetConfig -Mode QlikSaaS -SenseURL {SenseStandIn.Url} -ApiKey {apiKey}");

    /// <summary>
    /// Runs script behind the licence check, with $actions as the cmdlets make them and $helper,
    /// the module's cloud client.
    /// </summary>
    private RunResult Behind(string script, string switches = "") => _session.Run($"Invoke-BehindLicence {switches} {{ $c = $args[0]; $config = $c.Configurator.GetConfigOrConfigure($false, $false); " +
        "$actions = [QopsModule.QlikActionsFactory]::Create($config.Mode, $config, $c, $c.Logger); $helper = [QopsModule.Helpers.QlikSaasHelper]::new($config, $c.Logger, $c); " + script + " }");

    /// <summary>
    /// A call to the cloud's REST API, as the tenant's user makes it.
    /// </summary>
    private static JToken Cloud(HttpMethod method, string path, JObject body = null)
    {
        using var client = new HttpClient();
        using var request = new HttpRequestMessage(method, SenseStandIn.Url + "/api/v1/" + path) { Content = body == null ? null : new StringContent(body.ToString(), Encoding.UTF8, "application/json") };
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", SenseStandIn.ApiKey);
        var text = client.Send(request).Content.ReadAsStringAsync().Result;
        return text == "" ? null : JToken.Parse(text);
    }

    private static string MakeSpace(string name, string type = "shared") => (string)Cloud(HttpMethod.Post, "spaces", new JObject { ["name"] = name, ["type"] = type })["id"];

    private static JToken AppAttributes(string id) => Cloud(HttpMethod.Get, "apps/" + id)["attributes"];

    /// <summary>
    /// A new app of the key's user, made through the module's cloud client, in a shared space.
    /// </summary>
    private string App(string name)
    {
        var space = name + " Team " + Guid.NewGuid().ToString("N")[..6];
        MakeSpace(space);
        return (string)Behind($"$app = $helper.CreateAppWithName('{name}', $null); $helper.SetAppSpace($app.AppId, '{space}'); $app.AppId").Single;
    }

    private void Write(string file, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(_session.Repo, file)));
        File.WriteAllText(Path.Combine(_session.Repo, file), text);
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

        var listed = Behind($"$actions.RemoveApps(@('Id={orders}'), '')");
        var removed = Behind($"$actions.RemoveApps(@('Id={orders}', 'Id=missing'), '')", "-Force");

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
        var filter = $"'Id={ledger},Name=Cloud Ledger,Stream={space},Owner=bob'";

        var first = (QopsActionResult)Behind($"$actions.PublishDocuments(@({filter}), '', $false)").Single;
        var again = (QopsActionResult)Behind($"$actions.PublishDocuments(@({filter}), '', $false)").Single;
        var replaced = (QopsActionResult)Behind($"$actions.PublishDocuments(@({filter}), '', $false)", "-Force").Single;

        var published = Cloud(HttpMethod.Get, "apps?limit=1000")["data"].Select(x => x["attributes"]).Single(x => (string)x["originAppId"] == ledger);
        Assert.Equal(((string)published["id"], "Done"), (first.Id, first.Status));
        Assert.Equal("Failed", again.Status);
        Assert.Equal(((string)published["id"], "Done"), (replaced.Id, replaced.Status));
        var managed = Cloud(HttpMethod.Get, "spaces?limit=1000")["data"].Single(x => (string)x["name"] == space);
        Assert.Equal(("managed", (string)managed["id"], true, "bob"), ((string)managed["type"], (string)published["spaceId"], (bool)published["published"], (string)published["owner"]));
        Assert.False((bool)AppAttributes(ledger)["published"]);
    }

    [Fact]
    public void Extensions_BuildUploadsTheRepositoryFolder_ShowListsIt_PrepareWritesItBack()
    {
        Write("Extensions/cloud-chart.json", "{\"name\": \"cloud-chart\"}");
        Write("Extensions/cloud-chart/cloud-chart.qext", "{\"name\": \"Cloud chart\", \"type\": \"visualization\", \"version\": \"1.2.0\"}");
        Write("Extensions/cloud-chart/lib/cloud-chart.js", "define([], function () { return {}; });");
        const string all = "[QopsModule.ExtesionFilter[]]@([QopsModule.ExtesionFilter]::FromString('Name=cloud-chart*'))";

        var built = (ExtensionResult)Behind($"$actions.BuildExtensions({all}, '', $c.RootDir, $false, $false)").Single;
        var shown = (QlikSenseBaseOutput)Behind($"[QopsModule.QlikSenseBaseOutput]::Sort($actions.GetExtensions({all}), '', $c.Logger)").Single;
        Directory.Delete(Path.Combine(_session.Repo, "Extensions"), true);
        var prepared = (ExtensionResult)Behind($"$actions.PrepareExtensions({all}, '', $c.RootDir, $false)").Single;

        Assert.Equal(("cloud-chart", "Done"), (built.Name, built.Status));
        Assert.Equal("cloud-chart", shown.Name);
        Assert.Equal("visualization", (string)Cloud(HttpMethod.Get, "extensions?limit=1000")["data"].Single(x => (string)x["id"] == shown.Id)["type"]);
        Assert.Equal(("cloud-chart", "Done"), (prepared.Name, prepared.Status));
        Assert.Equal("define([], function () { return {}; });", File.ReadAllText(Path.Combine(_session.Repo, "Extensions/cloud-chart/lib/cloud-chart.js")));
        Assert.Equal("cloud-chart", (string)JObject.Parse(File.ReadAllText(Path.Combine(_session.Repo, "Extensions/cloud-chart.json")))["name"]);
    }

    [Fact]
    public void DataConnections_BuildCreatesThemFromTheRepository_ShowListsThem()
    {
        Write("DataConnections/CloudWarehouse.json", "{\"Name\": \"CloudWarehouse\", \"ConnectionString\": \"CUSTOM CONNECT TO \\\"provider=warehouse;\\\"\", \"Type\": \"ODBC\"}");

        var built = (ExtensionResult)Behind("$actions.BuildDataConnections([QopsModule.ExtesionFilter[]]@([QopsModule.ExtesionFilter]::FromString('*')), '', $c.RootDir)").Single;
        var shown = (QlikSenseBaseOutput)Behind("[QopsModule.QlikSenseBaseOutput]::Sort($actions.GetDataconnections([QopsModule.QlikSensePrepareExtensionFilter[]]@([QopsModule.QlikSensePrepareExtensionFilter]::FromString('Name=CloudWare*'))), '', $c.Logger)").Single;

        Assert.Equal(("CloudWarehouse", "Done"), (built.Name, built.Status));
        var connection = Cloud(HttpMethod.Get, "data-connections/" + shown.Id);
        Assert.Equal(("CloudWarehouse", "CUSTOM CONNECT TO \"provider=warehouse;\""), (shown.Name, (string)connection["connectionstring"]));
    }

    [Fact]
    public void ListsFollowTheNextLinks_AcrossPages()
    {
        var names = Enumerable.Range(1, 2 * QlikServer.Routes.CloudPageSize + 1).Select(x => $"Cloud Page {Guid.NewGuid():N} {x}").ToList();
        names.ForEach(x => MakeSpace(x));

        var spaces = Behind("$helper.GetSpaces()").Objects.Select(x => ((Space)x.BaseObject).name);

        Assert.Equal(Cloud(HttpMethod.Get, "spaces?limit=1000")["data"].Count(), spaces.Count());
        Assert.Subset(spaces.ToHashSet(), names.ToHashSet());
    }

    [Fact]
    public void AWrongApiKey_IsRefused_AndTheCmdletSaysSo()
    {
        SetConfig("not-the-key");

        var result = Behind("$actions.GetExtensions([QopsModule.ExtesionFilter[]]@([QopsModule.ExtesionFilter]::FromString('*')))");

        Assert.Empty(result.Objects);
        Assert.Contains("Unauthorized", Assert.Single(result.Errors));
    }
}
