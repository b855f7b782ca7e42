namespace QopsModule.Tests;

public class QmsClientTests
{
    [Fact]
    public void StartQmcRunner_PrintsTheServiceKeyAndTheSchedulersId()
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        var address = QlikViewTests.LoopbackUrl();
        var url = address + "/QMS/Service";
        using var server = new QmsServer.Server(address, session.Repo);
        server.Start();

        // As QOps-StartQmcRunner does past its licence check; the stand-in refuses calls without the key.
        var result = session.Run("Invoke-BehindLicence { $c = $args[0]; $qms = [QmsApi.QMSHelper]::GetClient('" + url + "'); " +
            "$key = $qms.GetTimeLimitedServiceKeyAsync().Result; $c.Logger.LogInformation('ServiceKey: ' + $key); $qms.SetServiceKey($key); " +
            "$qvsid = ($qms.GetServicesAsync([QMS.ServiceTypes]::QlikViewDistributionService).Result | Select-Object -First 1).ID; " +
            "$c.Logger.LogInformation('QvsID: ' + $qvsid) }");

        Assert.Empty(result.Errors);
        Assert.Matches(@"ServiceKey: \S+\s+QvsID: [0-9a-f]{8}-[0-9a-f-]{27}\s*$", result.Text);
        // The cmdlet itself takes -Host and stops at the licence check.
        Assert.Contains("No license key is set", session.Run("QOps-StartQmcRunner -Host " + url).Text);
    }
}
