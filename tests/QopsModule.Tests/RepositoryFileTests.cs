using System.Text;
using Newtonsoft.Json;
using QopsModule.Helpers;

namespace QopsModule.Tests;

/// <summary>
/// The repository's extensions, data connections, custom properties, tags and reload tasks as
/// QsFileAdapter writes them for the Prepare cmdlets and reads them for the Build cmdlets.
/// </summary>
public sealed class RepositoryFileTests : IDisposable
{
    private const string Call = "Invoke-BehindLicence { $c = $args[0]; $cfg = $c.Configurator.GetConfigOrConfigure($false, $false); " +
        "[QopsModule.QsFileAdapter]::Create($c.RootDir, $c.Logger, $cfg.EOL, $false, $null).{0} }";
    private readonly QopsSession _session = new QopsSession(typeof(InvokeBehindLicence));
    private readonly Logger _logger;

    public RepositoryFileTests()
    {
        _logger = (Logger)_session.Run("Invoke-BehindLicence { $args[0].Logger }").Single;
        _session.Run("QOps-SetConfig -Mode QlikSense -SenseURL https://h");
    }

    public void Dispose() => _session.Dispose();

    private string Extensions => Path.Combine(_session.Repo, "Extensions");

    private static string Json(object x) => JsonConvert.SerializeObject(x);

    private static QopsCustomProperty Cp => new QopsCustomProperty { name = "Env", value = "Dev", server = "h" };

    private static QrsExtensionFull Extension() => new QrsExtensionFull
    {
        Id = "e1", Name = "Ext", tags = new List<Tag> { new Tag { Name = "t" } }, customProperties = new List<QopsCustomProperty> { Cp },
        references = new[] { "Ext/Ext.qext", "Ext/lib/a.js" }
            .Select(x => new Reference { externalPath = "/extensions/" + x, Content = new MemoryStream(Encoding.UTF8.GetBytes("content of " + x)) }).ToArray()
    };

    private static IEnumerable<string> Files(QSExtension extension, string folder) =>
        extension.References.Select(x => Path.GetRelativePath(folder, x.Path) + ": " + File.ReadAllText(x.Path)).Order();

    [Fact]
    public void SaveThenLoad_GivesTheSameEntitiesOfEachKind()
    {
        var adapter = QsFileAdapter.Create(_session.Repo, _logger, EOLStyle.CRLF);
        var dataConnection = new QrsDataConnectionFull { Id = "c1", Name = "Sales-Data", ConnectionString = "C:\\data", Type = "folder", Owner = new QrsOwner { userId = "u" }, Tags = new List<Tag> { new Tag { Name = "t" } }, CustomProperties = new List<QopsCustomProperty> { Cp } };
        var customProperty = new QrsCustomProperty { Name = "Env", ValueType = "Text", ChoiceValues = new[] { "Dev", "Prod" }, ObjectTypes = new[] { "App", "ReloadTask" } };
        var tags = new[] { new QlikSenseTag { Name = "t1" }, new QlikSenseTag { Name = "t2" } };
        var task = new QrsReloadTaskFull { Id = "r1", Name = "Reload Sales", app = new ShortcutApp { id = "a1", name = "Sales" }, enabled = true, maxRetries = 2, tags = new List<Tag>(), customProperties = new List<QopsCustomProperty> { Cp } };

        var results = adapter.SaveDataConnections(new[] { dataConnection }, null, "h")
            .Concat(adapter.SaveCustomProperties(new[] { customProperty }, null))
            .Concat(adapter.SaveTagsFull(tags, null))
            .Concat(adapter.SaveReloadTasks(new[] { task }, null, "h"));

        Assert.Equal("Sales-Data Env t1 t2 Reload Sales", string.Join(" ", results.Where(x => x.Status == "Done").Select(x => x.Name)));
        Assert.Equal(Json(new[] { dataConnection.ToQopsDataConnection("h") }), Json(adapter.LoadDataConnections()));
        Assert.Equal(Json(new[] { customProperty }), Json(adapter.LoadCustomProperties()));
        Assert.Equal(Json(tags), Json(adapter.LoadTags().OrderBy(x => x.Name)));
        Assert.Equal(Json(new[] { task.ToQopsReloadTask("h") }), Json(adapter.LoadReloadTasks()));
        Assert.Contains("\r\n", File.ReadAllText(Path.Combine(_session.Repo, "Tags", "t1.json")));
    }

    [Fact]
    public void Extensions_SaveThenLoad_GivesTheFilesAndProperties()
    {
        var adapter = QsFileAdapter.Create(_session.Repo, _logger, null);
        adapter.SaveExtensions(new[] { Extension() }, false, "h");

        var loaded = adapter.LoadExtensions(false, "h", true).Single();

        Assert.Equal(Json(Extension().ToSenseExtension("h")), Json(loaded.Properties));
        Assert.Equal(new[] { "Ext/Ext.qext: content of Ext/Ext.qext", "Ext/lib/a.js: content of Ext/lib/a.js" }, Files(loaded, Extensions));
        Assert.Equal("content of Ext/lib/a.js", Encoding.UTF8.GetString(loaded.References.Single(x => x.Path.EndsWith("a.js")).Content.ToArray()));

        // An app's extensions: QOps-Build uploads the files that QOps-Prepare wrote.
        var prj = Path.Combine(_session.Repo, "Sales-prj");
        var app = QsFileAdapter.Create(prj, _logger, null);
        app.SaveExtensions(new[] { Extension() }, true, "h");
        var built = ((QrsExtensionFull)app.LoadExtensions(true, "h").Single()).ToQSExtension(prj, "h");
        Assert.Equal(new[] { "Ext/Ext.qext: content of Ext/Ext.qext", "Ext/lib/a.js: content of Ext/lib/a.js" }, Files(built, Path.Combine(prj, "Extensions", "Ext")));
    }

    [Fact]
    public void SetLocalExtension_MapsTheRepositoryExtensionToTheTarget()
    {
        QsFileAdapter.Create(_session.Repo, _logger, null).SaveExtensions(new[] { Extension() }, false, "h");

        var result = (ExtensionResult)_session.Run(Call.Replace("{0}", "SetLocalExtension('Ext', 'Ext-dev', $c.RootDir, $cfg.GetHost())")).Single;

        Assert.Equal(("Ext", "Done"), (result.Name, result.Status));
        var extension = QsFileAdapter.Create(_session.Repo, _logger, null).LoadExtensions(false, "h", false).Single();
        Assert.Equal(("Ext", "Ext-dev"), (extension.Properties.Name, extension.LocalProperties.Name));
        Assert.Equal("Failed", ((ExtensionResult)_session.Run(Call.Replace("{0}", "SetLocalExtension('zz', 'x', $c.RootDir, $cfg.GetHost())")).Single).Status);
    }

    [Fact]
    public void RenameExtension_RenamesItsFilesAndKeepsTheLocalName()
    {
        var adapter = QsFileAdapter.Create(_session.Repo, _logger, null);
        adapter.SaveExtensions(new[] { Extension() }, false, "h");
        adapter.SetLocalExtension("Ext", "Ext-dev", _session.Repo, "h");

        var run = _session.Run(Call.Replace("{0}", "RenameExtension('Ext', 'New', $cfg.GetHost())"));

        Assert.Empty(run.Errors);
        var extension = adapter.LoadExtensions(false, "h", false).Single();
        Assert.Equal(("New", "Ext-dev"), (extension.Properties.Name, extension.LocalProperties.Name));
        Assert.Equal(new[] { "New/lib/a.js: content of Ext/lib/a.js", "New/New.qext: content of Ext/Ext.qext" }, Files(extension, Extensions));
        Assert.False(File.Exists(Path.Combine(Extensions, "Ext.json")));
    }
}
