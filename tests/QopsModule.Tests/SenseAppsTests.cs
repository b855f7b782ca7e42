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
        var filterValue = filter == null ? "$cfg.Filter" : $"'{filter}'";
        return session.Behind($"$apps = $a.ShowApps($c.RootDir, [QopsModule.QopsCmdlet]::SplitBySemicolon({filterValue})); " +
            $"[QopsModule.Helpers.SenseAppInfo]::Sort([QopsModule.Helpers.SenseAppInfo[]]@($apps), '{sort}')");
    }

    internal static string[] Names(RunResult result) => result.Objects.Select(x => ((SenseAppInfo)x.BaseObject).Name).ToArray();

    /// <summary>
    /// The names of the stand-in's own apps (SenseStandIn.Apps) among those listed, in their order:
    /// other tests' apps left aside.
    /// </summary>
    private static string[] Seeded(RunResult result) => Names(result).Where(x => SenseStandIn.Apps.Any(y => y.Name == x)).ToArray();

    private static void AddApps(QopsSession session, bool noAppend = false)
    {
        session.Behind("$config = $c.Configurator.GetConfigOrConfigure(); $savedFilter = $config.Filter; $config.Filter = [QopsModule.QopsModuleCommands+QopsGetApps]::SavedApps; " +
            $"if (-not ${noAppend} -and -not [string]::IsNullOrEmpty($savedFilter) -and $config.Filter -ne '*' -and $savedFilter -ne '*') {{ $config.Filter += ';' + $savedFilter }}; " +
            "if ([QopsModule.QopsModuleCommands+QopsGetApps]::SavedAppsCount -ge 2) { $config.SkipExtensions = $true }; $c.Configurator.SaveLocalConfig($config, $false)");
    }

    private static JObject Repository(QopsSession session) => JObject.Parse(File.ReadAllText(Path.Combine(session.Repo, ".qopsconfig")));

    [Theory]
    [InlineData("Name=Finance*", "Name=desc", "Finance Sales,Finance Costs")]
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

        Assert.Equal(expected.Split(',', StringSplitOptions.RemoveEmptyEntries), Seeded(result));
        Assert.Contains(expected == "" ? "Nothing found." : "Available applications", result.Text);
        if (expected == "Finance Sales,Finance Costs")
        {
            var app = result.Objects.Select(x => (SenseAppInfo)x.BaseObject).Single(x => x.Name == "Finance Costs");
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
        Apps(session, "Name=Draft*");
        AddApps(session);

        Assert.Equal("Name=Draft*,Id=*,Owner=*,Stream=*;Name=Stock*,Id=*,Owner=*,Stream=*", (string)Repository(session)["Filter"]);
        Assert.False((bool)Repository(session)["SkipExtensions"]);
        Assert.Equal(new[] { "Draft Plan", "Stock Levels" }, Seeded(Apps(session)));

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

        session.Behind("$config = $c.Configurator.GetConfigOrConfigure(); $config.Filter = '*'; $c.Configurator.SaveLocalConfig($config, $false)");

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
        SenseStandIn.SetConfig(session, user, certificate, noServer ? $"http://{QopsSession.Loopback()}:4747" : null);

        var result = Apps(session, "*");

        Assert.Empty(result.Objects);
        Assert.Contains(message, result.Text);
    }
}
