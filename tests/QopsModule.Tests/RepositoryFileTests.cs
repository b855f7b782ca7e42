using System.Text;
using QopsModule.Helpers;

namespace QopsModule.Tests;

/// <summary>
/// Rules of the repository's files (QsFileAdapter) that the jobs' tests don't reach: an app's
/// extensions as QOps-Build reads what QOps-Prepare wrote, and QOps-RenameExtension.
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
