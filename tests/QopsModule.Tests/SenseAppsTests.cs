using System.Net;
using Newtonsoft.Json.Linq;
using QopsModule.Helpers;

namespace QopsModule.Tests;

/// <summary>
/// Qlik Sense mode against the stand-in: QOps-Apps, QOps-AddApps and QOps-ClearFilters, each begun
/// behind the licence check with what the cmdlet does right after it.
/// </summary>
public class SenseAppsTests
{
    internal static RunResult Apps(QopsSession session, string filter = null, string sort = "")
    {
        var filterValue = filter == null ? "$config.Filter" : $"'{filter}'";
        return session.Run("Invoke-BehindLicence { $c = $args[0]; $config = $c.Configurator.GetConfigOrConfigure($false, $false); " +
            $"$apps = [QopsModule.QlikActionsFactory]::Create($config.Mode, $config, $c, $c.Logger).ShowApps($c.RootDir, [QopsModule.QopsCmdlet]::SplitBySemicolon({filterValue})); " +
            $"[QopsModule.Helpers.SenseAppInfo]::Sort([QopsModule.Helpers.SenseAppInfo[]]@($apps), '{sort}') }}");
    }

    internal static string[] Names(RunResult result) => result.Objects.Select(x => ((SenseAppInfo)x.BaseObject).Name).ToArray();

    private static void AddApps(QopsSession session, bool noAppend = false)
    {
        session.Run("Invoke-BehindLicence { $c = $args[0]; $config = $c.Configurator.GetConfigOrConfigure($true, $false); $savedFilter = $config.Filter; " +
            "$config.Filter = [QopsModule.QopsModuleCommands+QopsGetApps]::SavedApps; " +
            $"if (-not ${noAppend} -and -not [string]::IsNullOrEmpty($savedFilter) -and $config.Filter -ne '*' -and $savedFilter -ne '*') {{ $config.Filter += ';' + $savedFilter }}; " +
            "if ([QopsModule.QopsModuleCommands+QopsGetApps]::SavedAppsCount -ge 2) { $config.SkipExtensions = $true }; $c.Configurator.SaveLocalConfig($config, $false) }");
    }

    private static JObject Repository(QopsSession session) => JObject.Parse(File.ReadAllText(Path.Combine(session.Repo, ".qopsconfig")));

    [Theory]
    [InlineData("Name=Finance*", "Name=desc", "Finance Sales,Finance Costs")]
    [InlineData("Owner=bob", "", "Finance Costs")]
    [InlineData("Stream=Oper*", "", "Stock Levels")]
    [InlineData("Name=Finance*,Owner=alice", "", "Finance Sales")]
    [InlineData("Name=Stock*;Name=Draft*", "", "Draft Plan,Stock Levels")]
    [InlineData("{Stock Levels}", "", "Stock Levels")]
    [InlineData("Id=https://sense.example/sense/app/{Draft Plan}/sheet/1", "", "Draft Plan")]
    [InlineData("Name=Nothing*", "", "")]
    public void Apps_ListsTheAppsThatAFilterChooses_Sorted(string filter, string sort, string expected)
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        SenseStandIn.SetConfig(session);
        foreach (var app in SenseStandIn.AppIds)
        {
            filter = filter.Replace("{" + app.Key + "}", app.Value);
        }

        var result = Apps(session, filter, sort);

        Assert.Equal(expected.Split(',', StringSplitOptions.RemoveEmptyEntries), Names(result));
        Assert.Contains(expected == "" ? "Nothing found." : "Available applications", result.Text);
        if (expected == "Finance Sales,Finance Costs")
        {
            var app = (SenseAppInfo)result.Objects[1].BaseObject;
            Assert.Equal((SenseStandIn.AppIds["Finance Costs"], "bob", "QOPS", true, "Finance"), (app.Id, app.Owner.name, app.Owner.userDirectory, app.Published, app.Stream));
        }
    }

    [Fact]
    public void AddApps_AppendsTheListedFilter_NoAppendReplacesIt()
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        SenseStandIn.SetConfig(session);

        Apps(session, "Name=Stock*");
        AddApps(session);
        Apps(session, "Owner=bob");
        AddApps(session);

        Assert.Equal("Name=*,Id=*,Owner=bob,Stream=*;Name=Stock*,Id=*,Owner=*,Stream=*", (string)Repository(session)["Filter"]);
        Assert.False((bool)Repository(session)["SkipExtensions"]);
        Assert.Equal(new[] { "Finance Costs", "Stock Levels" }, Names(Apps(session)));

        Apps(session, "Name=Finance*");
        AddApps(session, noAppend: true);

        Assert.Equal("Name=Finance*,Id=*,Owner=*,Stream=*", (string)Repository(session)["Filter"]);
        Assert.True((bool)Repository(session)["SkipExtensions"]);
    }

    [Fact]
    public void ClearFilters_ListsAllApps_AndTheNextAddAppsStartsANewList()
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        SenseStandIn.SetConfig(session);
        session.Run("QOps-SetFilter 'Name=Stock*'");

        session.Run("Invoke-BehindLicence { $c = $args[0]; $config = $c.Configurator.GetConfigOrConfigure(); $config.Filter = '*'; $c.Configurator.SaveLocalConfig($config, $false) }");

        Assert.Equal("*", (string)Repository(session)["Filter"]);
        Assert.Subset(Names(Apps(session)).ToHashSet(), SenseStandIn.Apps.Select(x => x.Name).ToHashSet());
        Apps(session, "Name=Draft*");
        AddApps(session);
        Assert.Equal("Name=Draft*,Id=*,Owner=*,Stream=*", (string)Repository(session)["Filter"]);
    }

    [Theory]
    [InlineData("/missing/client.pfx", "QOPS\\alice", false, "Certificate file doesnt exist")]
    [InlineData(null, "alice", false, "Invalid username format. Username must be formated Domain\\User")]
    [InlineData(null, "QOPS\\alice", true, "Connection refused")]
    public void Apps_ReportsARefusedConnection_AndListsNothing(string certificate, string user, bool noServer, string message)
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        SenseStandIn.SetConfig(session, user, certificate, noServer ? $"http://127.{Random.Shared.Next(1, 255)}.{Random.Shared.Next(0, 256)}.1:4747" : null);

        var result = Apps(session, "*");

        Assert.Empty(result.Objects);
        Assert.Contains(message, result.Text);
    }

    [Theory]
    [InlineData("abcdefghijklmnop", true, HttpStatusCode.OK)]
    [InlineData("abcdefghijklmnoq", true, HttpStatusCode.Forbidden)]
    [InlineData(null, true, HttpStatusCode.Forbidden)]
    [InlineData("abcdefghijklmnop", false, HttpStatusCode.Unauthorized)]
    public void RepositoryService_ChecksTheXrfkeyHeaderAgainstTheQuery_AndTheSignIn(string header, bool signedIn, HttpStatusCode expected)
    {
        using var client = new HttpClient();
        var request = new HttpRequestMessage(HttpMethod.Get, new UriBuilder(SenseStandIn.Url) { Port = 4242, Path = "qrs/app/" + SenseStandIn.AppIds["Draft Plan"], Query = "xrfkey=abcdefghijklmnop" }.Uri);
        request.Headers.TryAddWithoutValidation("X-Qlik-Xrfkey", header);
        if (signedIn)
        {
            var folder = Directory.CreateTempSubdirectory("qops-test-").FullName;
            request.Headers.Add("X-Qlik-User", "UserDirectory=QOPS; UserId=alice");
            request.Headers.Add("X-Client-Cert", Convert.ToBase64String(System.Security.Cryptography.X509Certificates.X509CertificateLoader.LoadPkcs12FromFile(SenseStandIn.Certificate(folder), SenseStandIn.Password).RawData));
            Directory.Delete(folder, true);
        }

        Assert.Equal(expected, client.Send(request).StatusCode);
    }
}
