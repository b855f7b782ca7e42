using Newtonsoft.Json;
using Qlik.Engine;
using Qlik.Sense.Client;

namespace QopsModule.Tests;

/// <summary>
/// Qlik Sense mode against the stand-in: QOps-Prepare, QOps-Build and QOps-SetLocalApp, each begun
/// behind the licence check with what the cmdlet does right after it, on apps with content.
/// </summary>
public sealed class SenseRoundTripTests : IDisposable
{
    private readonly QopsSession _session = new QopsSession(typeof(InvokeBehindLicence));

    public SenseRoundTripTests()
    {
        SenseStandIn.SetConfig(_session);
    }

    public void Dispose() => _session.Dispose();

    private static T J<T>(string json) => SenseStandIn.J<T>(json);

    /// <summary>
    /// An app of alice's made as a user makes one: a script with an inline table and a variable,
    /// reloaded; sheet s1 with widgets w1 (child w2) and w3, variable vLimit, dimension d1,
    /// measure m1, master object mo1 (child mo2), app properties ap1, snapshot sn1 in story st1,
    /// bookmark b1 (Region A and B, a soft patch of s1); then, after publishing to the stream
    /// Budgets when asked (which publishes these), sheet s2 and bookmark b2 (Region C); Year 2020
    /// selected, one and only one; owner given last.
    /// </summary>
    private static string MakeApp(string owner = "alice", bool publish = false)
    {
        var (location, qrs) = (SenseStandIn.Location, SenseStandIn.Qrs);
        var id = location.CreateAppWithName("Budget " + Guid.NewGuid().ToString("N")[..8]).AppId;
        using var app = location.App(id);
        app.SetScript("///$tab Main\nSales:\nLOAD * Inline [\nRegion, Year\nA, 2020\nB, 2021\nC, 2021\n];\nLET vSource = 'DB';\n");
        app.DoReload();
        var properties = app.GetAppProperties();
        properties.Set("description", "Budget figures");
        app.SetAppProperties(properties);
        var sheet = app.CreateSheet("s1", J<SheetProperties>("{qInfo:{},qMetaDef:{title:'Overview'},rows:12,columns:24,cells:[{name:'w1',row:0,col:0,colspan:12,rowspan:6},{name:'w3',row:6,col:0,colspan:6,rowspan:6}]}"));
        sheet.CreateChild<GenericObject>(J<GenericObjectProperties>("{qInfo:{qId:'w1',qType:'table'},title:'Sales'}")).CreateChild<GenericObject>(J<GenericObjectProperties>("{qInfo:{qId:'w2',qType:'listbox'}}"));
        sheet.CreateChild<GenericObject>(J<GenericObjectProperties>("{qInfo:{qId:'w3',qType:'budgetbar-dev'}}"));
        app.CreateVariableEx(new VariableProperties { Name = "vLimit", Definition = "=100", Comment = "Limit" });
        app.CreateGenericDimension(J<GenericDimensionProperties>("{qInfo:{qId:'d1',qType:'dimension'},qDim:{qFieldDefs:['Region']},qMetaDef:{title:'Region'}}"));
        app.CreateGenericMeasure(J<GenericMeasureProperties>("{qInfo:{qId:'m1',qType:'measure'},qMeasure:{qDef:'Sum(Year)'},qMetaDef:{title:'Total'}}"));
        app.CreateGenericObject(J<GenericObjectProperties>("{qInfo:{qId:'mo1',qType:'masterobject'},qMetaDef:{title:'Chart'}}")).Return.CreateChild<GenericObject>(J<GenericObjectProperties>("{qInfo:{qId:'mo2',qType:'listbox'}}"));
        app.CreateGenericObject(J<GenericObjectProperties>("{qInfo:{qId:'ap1',qType:'appprops'},theme:'sense'}"));
        app.CreateGenericBookmark(J<GenericBookmarkProperties>("{qInfo:{qId:'sn1',qType:'snapshot'},qMetaDef:{title:'Snap'}}"));
        app.CreateGenericObject(J<GenericObjectProperties>("{qInfo:{qId:'st1',qType:'story'},qMetaDef:{title:'Story'}}")).Return
            .CreateChild<GenericObject>(J<GenericObjectProperties>("{qInfo:{qId:'sl1',qType:'slide'}}"))
            .CreateChild<GenericObject>(J<GenericObjectProperties>("{qInfo:{qId:'si1',qType:'slideitem'},visualization:'snapshot',style:{id:'sn1'}}")).EmbedSnapshotObject("sn1");
        app.GetField("Region").SelectValues(new[] { J<FieldValue>("{qText:'A'}"), J<FieldValue>("{qText:'B'}") }, false, false);
        sheet.ApplyPatches(new[] { J<NxPatch>("{qOp:'add',qPath:'/zoom',qValue:'2'}") }, true);
        app.CreateBookmarkEx(J<GenericBookmarkProperties>("{qInfo:{qId:'b1',qType:'bookmark'},qMetaDef:{title:'First'}}"));
        if (publish)
        {
            if (!location.Hub().GetStreamList().Any(x => x.Name == "Budgets"))
            {
                qrs.CreateStream("Budgets");
            }
            app.Publish(location.Hub().GetStreamList().Single(x => x.Name == "Budgets").Id, null);
        }
        app.CreateSheet("s2", J<SheetProperties>("{qInfo:{},qMetaDef:{title:'Mine'},rows:12,columns:24}"));
        app.GetField("Region").Select("C", false);
        app.CreateGenericBookmark(J<GenericBookmarkProperties>("{qInfo:{qId:'b2',qType:'bookmark'},qMetaDef:{title:'Second'}}"));
        app.GetField("Region").Clear();
        var year = app.GetField("Year");
        year.Select("2020", false);
        var nx = year.GetNxProperties();
        nx.OneAndOnlyOne = true;
        year.SetNxProperties(nx);
        app.DoSave();
        if (owner != "alice")
        {
            qrs.ChangeAppOwner(id, "QOPS\\" + owner);
        }
        return id;
    }

    private List<QopsActionResult> Prepare(string appId, bool includeBookmarks = false, bool allBookmarks = false, bool allSheets = false, bool allVariables = false, bool noData = false, bool maintainExtensions = false) =>
        _session.Prepare("Id=" + appId, includeBookmarks: includeBookmarks, maintainExtensions: maintainExtensions, allBookmarks: allBookmarks, allSheets: allSheets, allVariables: allVariables, noData: noData)
            .Objects.Select(x => (QopsActionResult)x.BaseObject).ToList();

    private static QopsActionResult Single(RunResult result) => (QopsActionResult)result.Single;

    private static QSAppProperties AppJson(string folder, string file = "App.json") => JsonConvert.DeserializeObject<QSAppProperties>(File.ReadAllText(Path.Combine(folder, file)));

    private string Folder(string appId) => Directory.GetDirectories(_session.Repo, "*-prj").Single(x => AppJson(x).Id == appId);

    private static string[] Files(string folder, string part) => Directory.GetFiles(Path.Combine(folder, part), "*.json", SearchOption.AllDirectories)
        .Where(x => !x.EndsWith("-Data.json")).Select(Path.GetFileNameWithoutExtension).Order().ToArray();

    private static string[] Bookmarks(string appId)
    {
        using var app = SenseStandIn.Location.App(appId);
        return app.GetAllInfos().Where(x => x.Type == "bookmark").Select(x => x.Id).Order().ToArray();
    }

    [Theory]
    [InlineData(false, false, false, false, false, false, "LF", "s1", "vLimit", "", "Year", "budgetbar")]
    [InlineData(true, false, true, true, true, true, "CRLF", "s1 s2", "vLimit vSource", "b1", "", "budgetbar-dev")]
    [InlineData(false, true, false, false, false, false, "LF", "s1", "vLimit", "b1 b2", "Year", "budgetbar")]
    public void Prepare_WritesTheProjectFolder_AsTheSwitchesChoose(bool includeBookmarks, bool allBookmarks, bool allSheets, bool allVariables, bool noData, bool maintainExtensions, string eol,
        string sheets, string variables, string bookmarks, string selections, string widgetType)
    {
        var appId = MakeApp(publish: true);
        _session.Run("QOps-SetConfig -EOLStyle " + eol);
        // A repository extension whose local name is the widget's type.
        Directory.CreateDirectory(Path.Combine(_session.Repo, "Extensions", "budgetbar"));
        File.WriteAllText(Path.Combine(_session.Repo, "Extensions", "budgetbar.json"), "{\"Name\":\"budgetbar\",\"tags\":[],\"customProperties\":[]}");
        File.WriteAllText(Path.Combine(_session.Repo, "Extensions", "budgetbar.local.json"), "{\"Name\":\"budgetbar-dev\"}");

        Assert.Equal("Done", Prepare(appId, includeBookmarks, allBookmarks, allSheets, allVariables, noData, maintainExtensions).Single().Status);

        var folder = Folder(appId);
        Assert.Equal(sheets, string.Join(" ", Directory.GetFiles(Path.Combine(folder, "Sheets"), "*.json").Select(Path.GetFileNameWithoutExtension).Order()));
        Assert.Equal(variables, string.Join(" ", Files(folder, "Variables")));
        Assert.Equal(bookmarks, string.Join(" ", Files(folder, "Bookmarks")));
        Assert.Equal(selections, string.Join(" ", JsonConvert.DeserializeObject<QsSelection[]>(File.ReadAllText(Path.Combine(folder, "Selections", "selections.json"))).Select(x => x.Field)));
        Assert.Equal(widgetType, JsonConvert.DeserializeObject<QSWidget>(File.ReadAllText(Path.Combine(folder, "Sheets", "s1", "Widgets", "w3.json"))).Type);
        Assert.Equal(("w1 w2 w3", "d1", "m1", "mo1", "ap1", "st1", "sn1"), (string.Join(" ", Files(folder, "Sheets/s1/Widgets")), string.Join(" ", Files(folder, "Dimensions")), string.Join(" ", Files(folder, "Measures")),
            string.Join(" ", Files(folder, "MasterObjects")), string.Join(" ", Files(folder, "GenericObjects")), string.Join(" ", Files(folder, "Stories")), string.Join(" ", Files(folder, "Snapshots"))));
        Assert.Contains(eol == "CRLF" ? "LOAD * Inline [\r\n" : "LOAD * Inline [\nRegion", File.ReadAllText(Path.Combine(folder, "Script.qvs")));
        Assert.Equal(eol == "CRLF", File.ReadAllText(Path.Combine(folder, "App.json")).Contains("\r\n"));
    }

    [Fact]
    public void Build_OfAnotherUsersApp_MakesANewApp_ThatPreparesToTheSameFiles()
    {
        var appId = MakeApp(owner: "carol");
        Prepare(appId, allBookmarks: true);
        var folder = Path.GetFileName(Folder(appId));
        _session.Commit("prepared");

        // -Inplace means nothing for a new app: its bookmarks are made as without it.
        var built = Single(_session.Build("Id=" + appId, allBookmarks: true, inplace: true));
        Prepare(built.Id, allBookmarks: true);

        Assert.Equal("Done", built.Status);
        Assert.NotEqual(appId, built.Id);
        Assert.Equal(built.Id, AppJson(Path.Combine(_session.Repo, folder), "App.local.json").Id);
        Assert.Equal("", QopsSession.Git(_session.Repo, $"status --porcelain -- \"{folder}\""));
    }

    [Fact]
    public void Build_Reloads_FillsThePlaceholders_AndSetsTheOwner()
    {
        var appId = MakeApp(publish: true);
        Prepare(appId, allBookmarks: true);

        var built = Single(_session.Build("Id=" + appId, includeBookmarks: true, reload: true, placeholders: "@{ DB = 'prod' }", owner: "QOPS\\\\dave"));

        using var app = SenseStandIn.Location.App(built.Id);
        Assert.Contains("LET vSource = 'prod';", app.GetScript());
        Assert.Equal("prod", app.GetVariableList().Layout.VariableList.Items.Single(x => x.Name == "vSource").Definition);
        Assert.Equal("dave", SenseStandIn.Qrs.GetAppOwner(built.Id).name);
        Assert.Equal(new[] { "b1" }, Bookmarks(built.Id));
    }

    [Theory]
    [InlineData(true, "b1 b2")]
    [InlineData(false, "")]
    public void Build_IntoTheUsersOwnApp_InplaceLeavesItsBookmarks(bool inplace, string bookmarks)
    {
        var appId = MakeApp();
        Prepare(appId);

        var built = Single(_session.Build("Id=" + appId, inplace: inplace));

        Assert.Equal((appId, "Done"), (built.Id, built.Status));
        Assert.Equal(bookmarks, string.Join(" ", Bookmarks(appId)));
    }

    [Fact]
    public void SetLocalApp_TheNextBuildGoesToTheTargetApp()
    {
        var appId = MakeApp(owner: "carol");
        var target = SenseStandIn.Location.CreateAppWithName("Budget target").AppId;
        Prepare(appId);

        var mapped = _session.Behind($"[QopsModule.QsFileAdapter]::SetLocalApp('{appId}', '{target}', $c.RootDir, $c.Logger, $cfg.AppSubfolders); " +
            $"[QopsModule.QsFileAdapter]::SetLocalApp('not-prepared', '{target}', $c.RootDir, $c.Logger, $cfg.AppSubfolders)").Objects.Select(x => (QopsActionResult)x.BaseObject);
        var built = Single(_session.Build("Id=" + appId));

        Assert.Equal(new[] { (target, "Done"), ("not-prepared", "Failed") }, mapped.Select(x => (x.Id, x.Status)));
        Assert.Equal((target, "Done"), (built.Id, built.Status));
        using var app = SenseStandIn.Location.App(target);
        Assert.Contains("LOAD * Inline [", app.GetScript());
    }

    [Fact]
    public void Build_OfAFolderWithoutItsScript_FailsWithTheStructureMessage()
    {
        var appId = MakeApp(owner: "carol");
        Prepare(appId);
        File.Delete(Path.Combine(Folder(appId), "Script.qvs"));

        var result = _session.Build("Id=" + appId);

        Assert.Equal("Failed", Single(result).Status);
        Assert.Contains($"Structure of {Folder(appId)}/ is invalid", result.Text);
    }
}
