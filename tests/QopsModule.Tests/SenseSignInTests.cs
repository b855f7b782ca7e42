namespace QopsModule.Tests;

/// <summary>
/// Qlik Sense sign-in through a proxy against the stand-in: JWT at a virtual proxy, the QOps proxy
/// with Azure AD tokens, and QOps-LeaseLicense.
/// </summary>
public class SenseSignInTests
{
    /// <summary>
    /// A browser for the sign-in page: an xdg-open on PATH for the rest of the run (its folder
    /// removed when the run ends) that fetches the page and follows its redirects, noting each
    /// address in Opened.
    /// </summary>
    private static readonly Lazy<string> Browser = new Lazy<string>(() =>
    {
        var folder = Directory.CreateTempSubdirectory("qops-browser-").FullName;
        var script = Path.Combine(folder, "xdg-open");
        File.WriteAllText(script, $"#!/bin/sh\necho \"$1\" >> '{folder}/opened'\nexec python3 -c 'import sys, urllib.request; urllib.request.build_opener(urllib.request.ProxyHandler({{}})).open(sys.argv[1]).read()' \"$1\"\n");
        File.SetUnixFileMode(script, UnixFileMode.UserRead | UnixFileMode.UserExecute);
        Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));
        AppDomain.CurrentDomain.ProcessExit += (_, _) => Directory.Delete(folder, true);
        return Path.Combine(folder, "opened");
    });

    private static int Opened => File.Exists(Browser.Value) ? File.ReadAllLines(Browser.Value).Length : 0;

    private static QopsConfig Config(QopsSession session) => (QopsConfig)session.Behind("$cfg").Single;

    internal static void SetStored(QopsSession session, string name, string value) =>
        session.Behind($"$cfg.{name} = '{value}'; $c.Configurator.SaveConfig($cfg, $false, $false)");

    /// <summary>
    /// QOps proxy mode, as a user sets it: the first sign-in goes through the browser.
    /// </summary>
    private static void SetProxyConfig(QopsSession session)
    {
        _ = Opened;
        session.Run($"QOps-SetConfig -Mode QlikSense -SenseURL {SenseStandIn.Url} -SenseAuthMode QopsProxyViaAzureAD");
    }

    [Theory]
    [InlineData(SenseStandIn.JwtKey, true)]
    [InlineData("another key", false)]
    public void JwtMode_ListsTheApps_WhenTheVirtualProxyTakesTheToken(string key, bool taken)
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        SenseStandIn.SetJwtConfig(session, key);

        var result = SenseAppsTests.Apps(session, "*");

        Assert.Equal(taken, SenseAppsTests.Names(result).Contains("Draft Plan"));
        Assert.Equal(taken, (Config(session).SenseSessionCookie ?? "").StartsWith("X-Qlik-Session-jwt="));
        Assert.Contains(taken ? "Available applications" : "401 Unauthorized", result.Text);
    }

    [Fact]
    public void JwtMode_ReusesTheStoredSessionCookie_UntilTheProxyForgetsIt()
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        SenseStandIn.SetJwtConfig(session);
        var cookie = Config(session).SenseSessionCookie;
        SetStored(session, "JwtToken", SenseStandIn.Jwt("another key"));

        Assert.Contains("Draft Plan", SenseAppsTests.Names(SenseAppsTests.Apps(session, "*")));
        Assert.Equal(cookie, Config(session).SenseSessionCookie);

        SetStored(session, "SenseSessionCookie", "X-Qlik-Session-jwt=forgotten");
        Assert.Contains("401 Unauthorized", SenseAppsTests.Apps(session, "*").Text);
    }

    [Fact]
    public void ProxyMode_SignsInInTheBrowser_ThenRefreshesAnAccessTokenTheProxyNoLongerTakes()
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        var opened = Opened;
        SetProxyConfig(session);
        var first = Config(session);
        Assert.Equal(opened + 1, Opened);
        SetStored(session, "QlikSenseOAuthAccessToken", "expired");

        var result = SenseAppsTests.Apps(session, "Owner=alice");

        Assert.Contains("Draft Plan", SenseAppsTests.Names(result));
        var second = Config(session);
        Assert.Equal(opened + 1, Opened);
        Assert.NotEqual("expired", second.QlikSenseOAuthAccessToken);
        Assert.NotEqual(first.QlikSenseOAuthRefreshToken, second.QlikSenseOAuthRefreshToken);
        Assert.StartsWith(SenseStandIn.Url + "/oauth2/authorize", second.QopsProxyOauthUrl.ToString());
    }

    [Theory]
    [InlineData("JWT")]
    [InlineData("QopsProxyViaAzureAD")]
    public void ProxyModes_BuildThePreparedApp(string mode)
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        if (mode == "JWT")
        {
            SenseStandIn.SetJwtConfig(session);
        }
        else
        {
            SetProxyConfig(session);
        }
        var id = SenseStandIn.MakeApp("Sign " + mode);

        session.Prepare("Id=" + id);
        File.AppendAllText(Path.Combine(session.Repo, $"Sign {mode}-prj", "Script.qvs"), "LET vMode = 1;\n");
        var result = session.Build("Id=" + id);

        Assert.Equal(("Done", id), (((QopsActionResult)result.Single).Status, ((QopsActionResult)result.Single).Id));
        Assert.Contains("LET vMode = 1;", SenseStandIn.Script(id));
    }

    [Fact]
    public void LeaseLicense_ReportsTheRefusal_AndKeepsTheStoredKey()
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        SetProxyConfig(session);
        session.Run("QOps-SetLicense OLD-KEY");

        var result = session.Run("QOps-LeaseLicense");

        Assert.Contains("No licence to lease: the licence server refused the request.", result.Text);
        Assert.DoesNotContain("License leased", result.Text);
        Assert.Equal("OLD-KEY", File.ReadAllText(Path.Combine(session.ConfigFolder, "license.key")));
    }
}
