using QopsModule.Helpers;

namespace QopsModule.Tests;

/// <summary>
/// Qlik Sense mode against the stand-in: QOps-Apps, begun behind the licence check with what the
/// cmdlet does right after it, and the filter it leaves for QOps-AddApps (after QOps-ClearFilters'
/// "*" too).
/// </summary>
public class SenseAppsTests
{
    internal static RunResult Apps(QopsSession session, string filter, string sort = "")
    {
        return session.Behind($"$apps = $a.ShowApps($c.RootDir, [QopsModule.QopsCmdlet]::SplitBySemicolon('{filter}')); " +
            $"[QopsModule.Helpers.SenseAppInfo]::Sort([QopsModule.Helpers.SenseAppInfo[]]@($apps), '{sort}')");
    }

    internal static string[] Names(RunResult result) => result.Objects.Select(x => ((SenseAppInfo)x.BaseObject).Name).ToArray();

    /// <summary>
    /// The names of the stand-in's own apps (SenseStandIn.Apps) among those listed, in their order:
    /// other tests' apps left aside.
    /// </summary>
    private static string[] Seeded(RunResult result) => Names(result).Where(x => SenseStandIn.Apps.Any(y => y.Name == x)).ToArray();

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
    public void AddApps_SavesTheFilterThatAppsLeft_AndTheCountOfItsApps()
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        SenseStandIn.SetConfig(session);

        Apps(session, "Name=Stock*;Name=Draft*");

        Assert.Equal(("Name=Stock*,Id=*,Owner=*,Stream=*;Name=Draft*,Id=*,Owner=*,Stream=*", 2), (QopsModuleCommands.QopsGetApps.SavedApps, QopsModuleCommands.QopsGetApps.SavedAppsCount));
    }

    [Fact]
    public void ClearFilters_TheStarFilterListsAllApps_AndIsLeftAsTheStar()
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        SenseStandIn.SetConfig(session);
        QopsModuleCommands.QopsGetApps.SavedApps = null;

        var listed = Apps(session, "*");

        Assert.Subset(Names(listed).ToHashSet(), SenseStandIn.Apps.Select(x => x.Name).ToHashSet());
        Assert.Equal("*", QopsModuleCommands.QopsGetApps.SavedApps);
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
