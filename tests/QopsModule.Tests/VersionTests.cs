namespace QopsModule.Tests;

public class VersionTests
{
    [Fact]
    public void Version_PrintsVersion_AndSwitchesAutoUpdate()
    {
        using var session = new QopsSession();
        var marker = Path.Combine(session.ConfigFolder, ".noautoupdate");

        var result = session.Run("QOps-Version -NoAutoUpdate");
        Assert.Matches(@"(?m)^\d+\.\d+\.\d+\.\d+\r?$", result.Text);
        Assert.True(File.Exists(marker));

        session.Run("QOps-Version -AutoUpdate");
        Assert.False(File.Exists(marker));
    }
}
