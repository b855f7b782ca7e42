using Newtonsoft.Json;
using Qlik.Engine;
using QopsModule.Dtos.QlikSense;
using QopsModule.Helpers;

namespace QopsModule.Tests;

/// <summary>
/// An app's project folder as QsFileAdapter writes and reads it for QOps-Prepare and QOps-Build.
/// </summary>
public sealed class ProjectFolderTests : IDisposable
{
    private readonly QopsSession _session = new QopsSession(typeof(InvokeBehindLicence));
    private readonly Logger _logger;

    public ProjectFolderTests()
    {
        _logger = (Logger)_session.Run("Invoke-BehindLicence { $args[0].Logger }").Single;
    }

    private string Prj => Path.Combine(_session.Repo, "apps", "Sales-prj");

    public void Dispose() => _session.Dispose();

    private static QSBookmark Bookmark(string id, bool published) => new QSBookmark
    {
        Id = id, Name = id, Published = published,
        Selections = new List<QsSelection> { new QsSelection { Field = "Region", IsNumeric = true, Values = { "1", "2" } } },
        Patches = new[] { JsonConvert.DeserializeObject<NxPatches>("{\"qInfo\":{\"qId\":\"sh1\"},\"qPatches\":[{\"qOp\":\"add\"}],\"qChildren\":[]}") }
    };

    /// <summary>
    /// An app with one of each part (two bookmarks); a new one each call, as Save changes what it writes.
    /// </summary>
    private static QSApp App() => new QSApp
    {
        Script = "LOAD 1 as a AutoGenerate 1;\nLET v = 'DB';\n",
        Properites = new QSAppProperties
        {
            Id = "a1", Name = "Sales", Owner = new QopsOwner { name = "u", userDirectory = "d" },
            Properties = { new QlikSensePropery { server = "h", tags = new[] { "t" }, customProperties = new[] { new ExtensionCustomProperty { name = "cp", values = new[] { "x" } } } } }
        },
        LocalProperties = new QSAppProperties { Id = "a2", Name = "Sales" },
        Variables = new List<QSVariable> { new QSVariable { Name = "v:1", Definition = "=DB" } },
        Dimensions = new List<QsDimesion> { new QsDimesion { Id = "d1", Name = "Dim", PropertiesJson = "{\"qInfo\":{\"qId\":\"d1\"}}" } },
        Measures = new List<QsMeasure> { new QsMeasure { Id = "me1", Name = "Sum", PropertiesJson = "{\"qInfo\":{\"qId\":\"me1\"}}" } },
        MasterObjects = new List<QsMasterObject> { new QsMasterObject { Id = "m1", Name = "Mo", PropertiesJson = "{}", Children = new List<QsMasterObject> { new QsMasterObject { Id = "m2", PropertiesJson = "{}" } } } },
        GenericObjects = new List<QsGenericObject> { new QsGenericObject { Id = "g1", PropertiesJson = "{\"qInfo\":{\"qType\":\"appprops\"}}", Children = new List<QsGenericObject>() } },
        Stories = new List<QsStory> { new QsStory { Id = "s1", PropertiesJson = "{}", Slides = new List<QsStorySlide>() } },
        Snapshots = new List<QsSnapshot> { new QsSnapshot { Properties = JsonConvert.DeserializeObject<GenericBookmarkProperties>("{\"qInfo\":{\"qId\":\"n1\"}}") } },
        SheetAndWidgets = new List<QSSheetAndWidgets>
        {
            new QSSheetAndWidgets
            {
                Sheet = new QSSheet("sh1") { Title = "Sheet" },
                SheetProperties = new QsSheetProperties { Id = "sh1", PropertiesJson = "{\"rows\":12}" },
                Widgets = new List<QSWidget> { new QSWidget { Id = "w1", Type = "table", Row = 1, Width = 4, WidgetJson = "{}", Children = new List<QSWidget> { new QSWidget { Id = "w2", WidgetJson = "{}", Children = new List<QSWidget>() } } } }
            }
        },
        Selections = new List<QsSelection> { new QsSelection { Field = "Year", OneAndOnlyOne = true, Values = { "2020" } } },
        Bookmarks = new List<QSBookmark> { Bookmark("b1", true), Bookmark("b2", false) },
        Extensions = new List<QopsExtension>(),
        LibraryContent = new QsLibraryContentFileHelper(new List<QsContentLibraryEntry>(), null)
    };

    private static IEnumerable<string> Parts(QSApp app) => new object[]
    {
        app.Script, app.Properites, app.LocalProperties, app.Variables, app.Dimensions, app.Measures, app.MasterObjects, app.GenericObjects,
        app.Stories, app.Snapshots, app.SheetAndWidgets, app.Selections, app.Bookmarks.OrderBy(x => x.Id)
    }.Select(x => JsonConvert.SerializeObject(x));

    private QSApp Load(bool skipCustomProperties = false, Dictionary<string, string> placeholders = null, bool includeBookmarks = true, bool allBookmarks = true, IEnumerable<string> changedFiles = null)
    {
        return QsFileAdapter.Create(Prj, _logger, EOLStyle.LF, false, changedFiles).Load(skipCustomProperties, placeholders, includeBookmarks, allBookmarks, "h", false);
    }

    [Fact]
    public void SaveThenLoad_GivesTheSameParts()
    {
        QsFileAdapter.Create(Prj, _logger, EOLStyle.LF).Save(App(), "h");

        Assert.Equal(Parts(App()), Parts(Load()));
        // Variables are stored under their safe file names.
        Assert.True(File.Exists(Path.Combine(Prj, "Variables", "v_1.json")));
        Assert.Equal("a_b_c_d_e_f_g_h_i_j", QsFileAdapter.GetSafeFilename("a\\b/c:d*e?f\"g<h>i|j"));
    }

    [Theory]
    [InlineData(false, false, "")]
    [InlineData(true, false, "b1")]
    [InlineData(false, true, "b1 b2")]
    public void Bookmarks_AllOrPublishedOrNone(bool includeBookmarks, bool allBookmarks, string expected)
    {
        QsFileAdapter.Create(Prj, _logger, null).Save(App(), "h");

        Assert.Equal(expected, string.Join(" ", Load(includeBookmarks: includeBookmarks, allBookmarks: allBookmarks).Bookmarks.Select(x => x.Id).Order()));
    }

    [Fact]
    public void Placeholders_AndSkipCustomProperties()
    {
        QsFileAdapter.Create(Prj, _logger, null).Save(App(), "h");

        var app = Load(true, new Dictionary<string, string> { ["DB"] = "prod" });

        Assert.Equal("LOAD 1 as a AutoGenerate 1;\nLET v = 'prod';\n", app.Script);
        Assert.Equal("=prod", app.Variables.Single().Definition);
        Assert.Empty(app.Properites.Properties.Single().customProperties);
        Assert.Equal(new[] { "t" }, app.Properites.Properties.Single().tags);
    }

    [Theory]
    [InlineData(EOLStyle.LF, "LET v = 'DB';\n")]
    [InlineData(EOLStyle.CRLF, "LET v = 'DB';\r\n")]
    public void Save_WritesTheEolStyle(EOLStyle eol, string scriptEnd)
    {
        QsFileAdapter.Create(Prj, _logger, eol).Save(App(), "h");

        Assert.EndsWith(scriptEnd, File.ReadAllText(Path.Combine(Prj, "Script.qvs")));
        Assert.Equal(eol == EOLStyle.CRLF, File.ReadAllText(Path.Combine(Prj, "Bookmarks", "b1.json")).Contains("\r\n"));
    }

    [Fact]
    public void ChangedFiles_MarkThePartsToProcess()
    {
        QsFileAdapter.Create(Prj, _logger, null).Save(App(), "h");

        var app = Load(changedFiles: new[] { Path.Combine(Prj, "Dimensions", "d1-Data.json"), Path.Combine(Prj, "Sheets", "sh1", "Widgets", "w1.json") });

        Assert.Equal((true, false, true, false), (app.Dimensions.Single().ShouldProcess, app.Measures.Single().ShouldProcess, app.SheetAndWidgets.Single().ShouldProcess, app.Variables.Single().ShouldProcess));
    }

    [Fact]
    public void MissingScript_ThrowsInvalidPrjStructure()
    {
        QsFileAdapter.Create(Prj, _logger, null).Save(App(), "h");
        File.Delete(Path.Combine(Prj, "Script.qvs"));

        var error = Assert.Throws<InvalidPrjStructureException>(() => Load());
        Assert.Equal("Structure of " + Prj + "/ is invalid", error.Message);
    }

    [Fact]
    public void SetLocalApp_MapsTheRepositoryAppToTheTarget()
    {
        QsFileAdapter.Create(Prj, _logger, null).Save(App(), "h");
        _session.Run("QOps-SetConfig -Mode QlikSense -AppSubfolders apps");
        const string setLocalApp = "Invoke-BehindLicence { $c = $args[0]; $cfg = $c.Configurator.GetConfigOrConfigure($false, $false); " +
            "[QopsModule.QsFileAdapter]::SetLocalApp('{0}', 'b9', $c.RootDir, $c.Logger, $cfg.AppSubfolders) }";

        var result = (QopsActionResult)_session.Run(setLocalApp.Replace("{0}", "a1")).Single;

        Assert.Equal(("b9", "Sales", "Done"), (result.Id, result.Name, result.Status));
        Assert.Equal("b9", QsFileAdapter.ReadAppJson(Prj, _logger).Id);
        Assert.Equal("a1", QsFileAdapter.ReadAppJson(Prj, _logger, true).Id);
        Assert.Equal("Failed", ((QopsActionResult)_session.Run(setLocalApp.Replace("{0}", "zz")).Single).Status);
    }
}
