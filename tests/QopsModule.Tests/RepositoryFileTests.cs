using System.Text;
using QopsModule.Dtos.QlikSense;
using QopsModule.Helpers;

namespace QopsModule.Tests;

/// <summary>
/// Rules of the repository's files (QsFileAdapter) that the jobs' tests don't reach: an app's
/// extensions as QOps-Build reads what QOps-Prepare wrote, the changed parts of an app for
/// QOps-Build -UseBuildDiffs, and QOps-RenameExtension.
/// </summary>
public sealed class RepositoryFileTests : IDisposable
{
    private readonly QopsSession _session = new QopsSession(typeof(InvokeBehindLicence));
    private readonly Logger _logger;

    public RepositoryFileTests()
    {
        _logger = (Logger)_session.Run("Invoke-BehindLicence { $args[0].Logger }").Single;
        _session.Run("QOps-SetConfig -Mode QlikSense -SenseURL https://h");
    }

    public void Dispose() => _session.Dispose();

    private string Extensions => Path.Combine(_session.Repo, "Extensions");

    private string Prj => Path.Combine(_session.Repo, "Sales-prj");

    private static QrsExtensionFull Extension() => new QrsExtensionFull
    {
        Id = "e1", Name = "Ext", tags = new List<Tag> { new Tag { Name = "t" } }, customProperties = new List<QopsCustomProperty> { new QopsCustomProperty { name = "Env", value = "Dev", server = "h" } },
        references = new[] { "Ext/Ext.qext", "Ext/lib/a.js" }
            .Select(x => new Reference { externalPath = "/extensions/" + x, Content = new MemoryStream(Encoding.UTF8.GetBytes("content of " + x)) }).ToArray()
    };

    private static IEnumerable<string> Files(QSExtension extension, string folder) =>
        extension.References.Select(x => Path.GetRelativePath(folder, x.Path) + ": " + File.ReadAllText(x.Path)).Order();

    [Fact]
    public void AppExtensions_BuildUploadsTheFilesThatPrepareWrote()
    {
        var app = QsFileAdapter.Create(Prj, _logger, null);
        app.SaveExtensions(new[] { Extension() }, true, "h");

        var built = ((QrsExtensionFull)app.LoadExtensions(true, "h").Single()).ToQSExtension(Prj, "h");

        Assert.Equal(new[] { "Ext/Ext.qext: content of Ext/Ext.qext", "Ext/lib/a.js: content of Ext/lib/a.js" }, Files(built, Path.Combine(Prj, "Extensions", "Ext")));
    }

    /// <summary>
    /// An app with one of each part the changed files choose, and none of the others.
    /// </summary>
    private static QSApp App() => new QSApp
    {
        Script = "LOAD 1 as a AutoGenerate 1;\n",
        Properites = new QSAppProperties { Id = "a1", Name = "Sales" },
        Variables = new List<QSVariable> { new QSVariable { Name = "v", Definition = "=1" } },
        Dimensions = new List<QsDimesion> { new QsDimesion { Id = "d1", Name = "Dim", PropertiesJson = "{\"qInfo\":{\"qId\":\"d1\"}}" } },
        Measures = new List<QsMeasure> { new QsMeasure { Id = "me1", Name = "Sum", PropertiesJson = "{\"qInfo\":{\"qId\":\"me1\"}}" } },
        SheetAndWidgets = new List<QSSheetAndWidgets>
        {
            new QSSheetAndWidgets
            {
                Sheet = new QSSheet("sh1") { Title = "Sheet" },
                SheetProperties = new QsSheetProperties { Id = "sh1", PropertiesJson = "{\"rows\":12}" },
                Widgets = new List<QSWidget> { new QSWidget { Id = "w1", Type = "table", WidgetJson = "{}", Children = new List<QSWidget>() } }
            }
        },
        MasterObjects = [], GenericObjects = [], Stories = [], Snapshots = [], Selections = [], Bookmarks = [], Extensions = [],
        LibraryContent = new QsLibraryContentFileHelper(new List<QsContentLibraryEntry>(), null)
    };

    [Fact]
    public void ChangedFiles_MarkThePartsToProcess()
    {
        QsFileAdapter.Create(Prj, _logger, null).Save(App(), "h");

        var app = QsFileAdapter.Create(Prj, _logger, EOLStyle.LF, false, new[] { Path.Combine(Prj, "Dimensions", "d1-Data.json"), Path.Combine(Prj, "Sheets", "sh1", "Widgets", "w1.json") })
            .Load(false, null, true, true, "h", false);

        Assert.Equal((true, false, true, false), (app.Dimensions.Single().ShouldProcess, app.Measures.Single().ShouldProcess, app.SheetAndWidgets.Single().ShouldProcess, app.Variables.Single().ShouldProcess));
    }

    [Fact]
    public void RenameExtension_RenamesItsFilesAndKeepsTheLocalName()
    {
        var adapter = QsFileAdapter.Create(_session.Repo, _logger, null);
        adapter.SaveExtensions(new[] { Extension() }, false, "h");
        adapter.SetLocalExtension("Ext", "Ext-dev", _session.Repo, "h");

        var run = _session.Behind("[QopsModule.QsFileAdapter]::Create($c.RootDir, $c.Logger, $cfg.EOL, $false, $null).RenameExtension('Ext', 'New', $cfg.GetHost())");

        Assert.Empty(run.Errors);
        var extension = adapter.LoadExtensions(false, "h", false).Single();
        Assert.Equal(("New", "Ext-dev"), (extension.Properties.Name, extension.LocalProperties.Name));
        Assert.Equal(new[] { "New/lib/a.js: content of Ext/lib/a.js", "New/New.qext: content of Ext/Ext.qext" }, Files(extension, Extensions));
        Assert.False(File.Exists(Path.Combine(Extensions, "Ext.json")));
    }
}
