using System.Management.Automation;

namespace QopsModule.Tests;

/// <summary>
/// Stands for a licensed cmdlet past its licence check: it sets its output as they do.
/// </summary>
[Cmdlet("QOps", "TestOutput")]
public class TestOutputCmdlet : QopsCmdlet
{
    protected override void ProcessRecord()
    {
        Output = new[] { new QopsActionResult { Id = "1", Name = "Sales", Status = "Done" } };
    }
}

public class HookTests
{
    [Fact]
    public void Hooks_RunAroundTheCmdlet_WithResult()
    {
        using var session = new QopsSession(typeof(TestOutputCmdlet));
        var hooks = Directory.CreateDirectory(Path.Combine(session.Repo, ".qopshooks")).FullName;
        var log = Path.Combine(session.Root, "hooks.log");
        File.WriteAllText(Path.Combine(hooks, "beforeSetFilter.ps1"), $"Add-Content '{log}' \"beforeSetFilter $($result.Value)\"");
        File.WriteAllText(Path.Combine(hooks, "beforeEach.ps1"), $"Add-Content '{log}' 'beforeEach'");
        File.WriteAllText(Path.Combine(hooks, "afterTestOutput.ps1"), $"Add-Content '{log}' \"afterTestOutput $($result[0].Name) $($result[0].Status)\"");

        session.Run("QOps-SetMode QlikView");
        session.Run("QOps-SetFilter 'a*'");
        session.Run("QOps-Build");
        session.Run("QOps-TestOutput");

        // beforeEach runs for QOps-Build and QOps-TestOutput, not for the Set* commands.
        Assert.Equal(new[] { "beforeSetFilter a*", "beforeEach", "beforeEach", "afterTestOutput Sales Done" }, File.ReadAllLines(log));
    }
}
