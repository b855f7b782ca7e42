using System.Buffers.Text;
using System.Security.Cryptography;
using System.Text;

namespace QopsModule.Tests;

/// <summary>
/// Qlik Sense sign-in through a proxy against the stand-in: JWT at a virtual proxy, the QOps proxy
/// with Azure AD tokens, and QOps-LeaseLicense.
/// </summary>
public class SenseSignInTests
{
    /// <summary>
    /// A browser for the sign-in page: an xdg-open on PATH that fetches the page and follows its
    /// redirects, noting each address in Opened.
    /// </summary>
    private static readonly Lazy<string> Browser = new Lazy<string>(() =>
    {
        var folder = Directory.CreateTempSubdirectory("qops-browser-").FullName;
        var script = Path.Combine(folder, "xdg-open");
        File.WriteAllText(script, $"#!/bin/sh\necho \"$1\" >> '{folder}/opened'\nexec python3 -c 'import sys, urllib.request; urllib.request.build_opener(urllib.request.ProxyHandler({{}})).open(sys.argv[1]).read()' \"$1\"\n");
        File.SetUnixFileMode(script, UnixFileMode.UserRead | UnixFileMode.UserExecute);
        Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));
        return Path.Combine(folder, "opened");
    });

    private static int Opened => File.Exists(Browser.Value) ? File.ReadAllLines(Browser.Value).Length : 0;

    internal static string Jwt(string key, int minutes, string user = "alice")
    {
        static string Part(string json) => Base64Url.EncodeToString(Encoding.UTF8.GetBytes(json));
        var signed = Part("{\"alg\":\"HS256\",\"typ\":\"JWT\"}") + "." + Part($"{{\"userDirectory\":\"QOPS\",\"userId\":\"{user}\",\"exp\":{DateTimeOffset.UtcNow.AddMinutes(minutes).ToUnixTimeSeconds()}}}");
        return signed + "." + Base64Url.EncodeToString(HMACSHA256.HashData(Encoding.UTF8.GetBytes(key), Encoding.ASCII.GetBytes(signed)));
    }

    private static QopsConfig Config(QopsSession session) =>
        (QopsConfig)session.Run("Invoke-BehindLicence { $args[0].Configurator.GetConfigOrConfigure($false, $false) }").Single;

    internal static void SetStored(QopsSession session, string name, string value) =>
        session.Run($"Invoke-BehindLicence {{ $c = $args[0]; $config = $c.Configurator.GetConfigOrConfigure($false, $false); $config.{name} = '{value}'; $c.Configurator.SaveConfig($config, $false, $false) }}");

    /// <summary>
    /// QOps proxy mode, as a user sets it: the first sign-in goes through the browser.
    /// </summary>
    private static void SetProxyConfig(QopsSession session)
    {
        _ = Opened;
        session.Run($"QOps-SetConfig -Mode QlikSense -SenseURL {SenseStandIn.Url} -SenseAuthMode QopsProxyViaAzureAD");
    }

    [Theory]
    [InlineData(SenseStandIn.JwtKey, 10, true)]
    [InlineData("another key", 10, false)]
    [InlineData(SenseStandIn.JwtKey, -1, false)]
    public void JwtMode_ListsTheApps_WhenTheVirtualProxyTakesTheToken(string key, int minutes, bool taken)
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        session.Run($"QOps-SetConfig -Mode QlikSense -SenseURL {SenseStandIn.Url} -SenseAuthMode JWT -JwtToken {Jwt(key, minutes)} -Prefix jwt");

        var result = SenseAppsTests.Apps(session, "*");

        Assert.Equal(taken, SenseAppsTests.Names(result).Contains("Draft Plan"));
        Assert.Equal(taken, (Config(session).SenseSessionCookie ?? "").StartsWith("X-Qlik-Session-jwt="));
        Assert.Contains(taken ? "Available applications" : "401 Unauthorized", result.Text);
    }

    [Fact]
    public void JwtMode_ReusesTheStoredSessionCookie_UntilTheProxyForgetsIt()
    {
        using var session = new QopsSession(typeof(InvokeBehindLicence));
        session.Run($"QOps-SetConfig -Mode QlikSense -SenseURL {SenseStandIn.Url} -SenseAuthMode JWT -JwtToken {Jwt(SenseStandIn.JwtKey, 10)} -Prefix jwt");
        var cookie = Config(session).SenseSessionCookie;
        SetStored(session, "JwtToken", Jwt("another key", 10));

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
            session.Run($"QOps-SetConfig -Mode QlikSense -SenseURL {SenseStandIn.Url} -SenseAuthMode JWT -JwtToken {Jwt(SenseStandIn.JwtKey, 10)} -Prefix jwt");
        }
        else
        {
            SetProxyConfig(session);
        }
        var location = SenseRoundTripTests.Alice.Value.Location;
        var id = location.CreateAppWithName("Sign " + mode).AppId;
        const string actions = "Invoke-BehindLicence { $c = $args[0]; $cfg = $c.Configurator.GetConfigOrConfigure($false, $false); [QopsModule.QlikActionsFactory]::Create($cfg.Mode, $cfg, $c, $c.Logger).";

        session.Run(actions + $"PrepareDocuments($false, $c.RootDir, $false, @(), $false, @('Id={id}'), $false, $false, $false, $false, '') }}");
        File.AppendAllText(Path.Combine(session.Repo, $"Sign {mode}-prj", "Script.qvs"), "LET vMode = 1;\n");
        var result = session.Run(actions + $"BuildDocuments($false, $false, $c.RootDir, $false, @(), $false, $false, @('Id={id}'), $false, $null, $false, $false, $false, '', [NullString]::Value) }}");

        Assert.Equal(("Done", id), (((QopsActionResult)result.Single).Status, ((QopsActionResult)result.Single).Id));
        using var app = location.App(id);
        Assert.Contains("LET vMode = 1;", app.GetScript());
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
