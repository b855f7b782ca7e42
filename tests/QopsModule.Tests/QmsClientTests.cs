namespace QopsModule.Tests;

public class QmsClientTests
{
    [Fact]
    public void StartQmcRunner_TheClientGivesTheDistributionService_WithTheServiceKey()
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        var address = QlikViewTests.LoopbackUrl();
        var url = address + "/QMS/Service";
        using var server = new QmsServer.Server(address, session.Repo);
        server.Start();

        // The QMS client's calls, as QOps-StartQmcRunner makes them past its licence check; the
        // stand-in refuses calls without the key.
        var result = session.Run("Invoke-BehindLicence { $qms = [QmsApi.QMSHelper]::GetClient('" + url + "'); $qms.SetServiceKey($qms.GetTimeLimitedServiceKeyAsync().Result); " +
            "$qms.GetServicesAsync([QMS.ServiceTypes]::QlikViewDistributionService).Result }");

        Assert.Empty(result.Errors);
        Assert.StartsWith("QDS@", (string)Assert.Single(result.Objects).Properties["Name"].Value);
        // The cmdlet itself takes -Host and stops at the licence check.
        Assert.Contains("No license key is set", session.Run("QOps-StartQmcRunner -Host " + url).Text);
    }
}
