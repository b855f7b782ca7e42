using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using QopsModule.Helpers;

namespace QopsModule.Tests;

/// <summary>
/// The update stand-in (stubs/UpdateServer) on a random loopback port, serving a folder in the
/// session's temporary folder; the Updater's settings point at it, and back where they were at the
/// end. The Updater's temporary and install folders are under the session's HOME, so the module
/// build output stays untouched.
/// </summary>
public sealed class UpdateHost : IDisposable
{
    private readonly WebApplication _server;
    private readonly (string Raw, string Api, string Temp) _was = (Environment.GetEnvironmentVariable("QopsUpdateRawUrl"), Environment.GetEnvironmentVariable("QopsUpdateApiUrl"), Updater.TempPath);

    public UpdateHost(QopsSession session)
    {
        Folder = Path.Combine(session.Root, "server");
        Directory.CreateDirectory(Folder);
        _server = UpdateServer.UpdateServer.Build(new[] { "--folder", Folder, "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });
        _server.Start();
        Environment.SetEnvironmentVariable("QopsUpdateRawUrl", _server.Urls.Single());
        Environment.SetEnvironmentVariable("QopsUpdateApiUrl", _server.Urls.Single());
        Updater.TempPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QopsTemp/");
    }

    public string Folder { get; }

    public static string Installed => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.DoNotVerify), "WindowsPowerShell", "Modules", "QOpsModule");

    /// <summary>
    /// Puts the module (its assembly and branch.txt naming the branch) and the stand-in update
    /// tool on a branch, the module with the given version file.
    /// </summary>
    public void Publish(string branch, string versionFile)
    {
        var module = Path.Combine(Folder, branch, "x64", "QOpsModule");
        var tool = Path.Combine(Folder, branch, "x64", "QopsUpdateTool");
        Directory.CreateDirectory(module);
        Directory.CreateDirectory(tool);
        File.WriteAllText(Path.Combine(module, "QOpsModule.version"), versionFile);
        File.WriteAllText(Path.Combine(module, "branch.txt"), branch);
        File.Copy(typeof(QopsCmdlet).Assembly.Location, Path.Combine(module, "QOpsModule.dll"));
        File.WriteAllText(Path.Combine(tool, "QopsUpdateTool.version"), "1.0.0.0");
        foreach (var file in new[] { "QopsUpdateTool", "QopsUpdateTool.dll", "QopsUpdateTool.runtimeconfig.json", "QopsUpdateTool.deps.json" })
        {
            File.Copy(Path.Combine(AppContext.BaseDirectory, file), Path.Combine(tool, file));
        }
    }

    /// <summary>
    /// The branch of the module that the stand-in tool moved into place, once it has finished.
    /// </summary>
    public static string WaitForInstall()
    {
        var deadline = DateTime.Now.AddSeconds(30);
        while ((!File.Exists(Path.Combine(Installed, "branch.txt")) || Directory.Exists(Path.Combine(Updater.TempPath, "QOpsModule"))) && DateTime.Now < deadline)
        {
            Thread.Sleep(100);
        }
        return File.ReadAllText(Path.Combine(Installed, "branch.txt"));
    }

    public void Dispose()
    {
        _server.StopAsync().Wait();
        Environment.SetEnvironmentVariable("QopsUpdateRawUrl", _was.Raw);
        Environment.SetEnvironmentVariable("QopsUpdateApiUrl", _was.Api);
        Updater.TempPath = _was.Temp;
    }
}

public class UpdateTests
{
    private static readonly Version Local = new Version(QopsVersion.Version());
    private static readonly string Newer = new Version(Local.Major + 1, 0, 0, 0).ToString();

    /// <summary>
    /// The call QOps-Update makes right after its licence check.
    /// </summary>
    private static string UpdateScript(bool beta, bool force) =>
        $"Invoke-BehindLicence {{ [QopsModule.Helpers.Updater]::UpdateUpdateTool(${beta}, ${force}); [QopsModule.Helpers.Updater]::UpdateModules([QopsModule.Helpers.Updater]::GetModulesWithVersions(), ${beta}, ${force}) }}";

    private static DateTime Stamp(QopsSession session) => DateTime.FromFileTime(long.Parse(File.ReadAllText(Path.Combine(session.ConfigFolder, "LastUpdate.txt"))));

    [Theory]
    [InlineData(false, false, "main")]
    [InlineData(true, false, "staging")]
    [InlineData(false, true, "main")]
    public void Update_MovesTheServersModuleIntoPlace(bool beta, bool force, string branch)
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        using var host = new UpdateHost(session);
        // Main is newer only for the plain update; staging is always newer.
        host.Publish("main", beta || force ? Local.ToString() : Newer);
        host.Publish("staging", Newer);

        var result = session.Run(UpdateScript(beta, force));

        Assert.Empty(result.Errors);
        Assert.Contains($"Updating 'QOpsModule' {Local} -> ", result.Text);
        Assert.Equal(branch, UpdateHost.WaitForInstall());
    }

    [Fact]
    public void FirstRunOfTheDay_UpdatesTheModule()
    {
        using var session = new QopsSession();
        using var host = new UpdateHost(session);
        host.Publish("main", Newer);
        File.Delete(Path.Combine(session.ConfigFolder, "LastUpdate.txt"));
        var today = DateTime.Today;

        var result = session.Run("QOps-Version");

        Assert.Matches(@"(?m)^\d+\.\d+\.\d+\.\d+\r?$", result.Text);
        Assert.Equal("main", UpdateHost.WaitForInstall());
        Assert.InRange(Stamp(session).Date, today, DateTime.Today);
    }

    /// <summary>
    /// Versions compare by number, and only the first line of the .version file counts; the same
    /// version is not updated.
    /// </summary>
    [Theory]
    [InlineData("1.9.0.0", "1.10.0.0", true)]
    [InlineData("1.10.0.0", "1.10.0.0", false)]
    public void UpdateModules_ComparesVersions(string local, string server, bool updates)
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        using var host = new UpdateHost(session);
        host.Publish("main", server + "\nrelease notes");

        var result = session.Run("Invoke-BehindLicence { $modules = [Collections.Generic.Dictionary[string, Version]]::new(); " +
            $"$modules['QOpsModule'] = '{local}'; [QopsModule.Helpers.Updater]::UpdateUpdateTool($false, $false); [QopsModule.Helpers.Updater]::UpdateModules($modules, $false, $false) }}");

        Assert.Equal(updates, result.Text.Contains($"Updating 'QOpsModule' {local} -> {server}"));
        if (updates)
        {
            Assert.Equal("main", UpdateHost.WaitForInstall());
        }
        else
        {
            Assert.Contains($"Version of 'QOpsModule'({local}) is newer than version on server({server})", result.Text);
            Assert.False(Directory.Exists(UpdateHost.Installed));
        }
    }

    /// <summary>
    /// The daily check runs once a day and not at all with the opt-out file; the stamp is written
    /// either way. A server without the module is harmless: its version counts as 0.0.
    /// </summary>
    [Theory]
    [InlineData(0, false, false)]
    [InlineData(1, false, true)]
    [InlineData(1, true, false)]
    public void DailyUpdate_OnceADay_UnlessOptedOut(int daysAgo, bool optOut, bool checks)
    {
        using var session = new QopsSession();
        using var host = new UpdateHost(session);
        File.WriteAllText(Path.Combine(session.ConfigFolder, "LastUpdate.txt"), DateTime.Now.AddDays(-daysAgo).ToFileTime().ToString());
        if (optOut)
        {
            File.WriteAllText(Path.Combine(session.ConfigFolder, ".noautoupdate"), "");
        }
        var today = DateTime.Today;

        var result = session.Run("QOps-Version");

        Assert.Empty(result.Errors);
        Assert.Equal(checks, result.Text.Contains("Updating update tool"));
        Assert.Equal(checks, result.Text.Contains($"Version of 'QOpsModule'({Local}) is newer than version on server(0.0)"));
        Assert.Matches(@"(?m)^\d+\.\d+\.\d+\.\d+\r?$", result.Text);
        Assert.False(Directory.Exists(UpdateHost.Installed));
        Assert.InRange(Stamp(session).Date, today, DateTime.Today);
    }
}
