using Newtonsoft.Json.Linq;

namespace QopsModule.Tests;

public class ConfigTests
{
    private static JObject Repository(QopsSession session) => JObject.Parse(File.ReadAllText(Path.Combine(session.Repo, ".qopsconfig")));

    private static JObject Profile(QopsSession session, string name) =>
        (JObject)JArray.Parse(File.ReadAllText(Path.Combine(session.ConfigFolder, ".qopsconfig"))).Single(x => (string)x["ProfileName"] == name);

    [Fact]
    public void SetConfig_StoresEveryParameter()
    {
        using var session = new QopsSession();
        Directory.CreateDirectory(Path.Combine(session.Repo, "apps"));

        var result = session.Run("QOps-SetConfig -Mode QlikView -Filter 'f*' -ExtensionsFilter 'e*' -Ignore '*.qvw' -Reduce 'r*' -AppSubfolders apps " +
            "-UseBuildDiffs $true -SkipExtensions $true -IncludeBookmarks $true -EOLStyle LF -GlobalEOLStyle CRLF -SenseURL https://sense.example/ " +
            "-SenseUser 'dom\\u' -SenseCertificate /c.pfx -SenseCertificatePassword pw -SenseAuthMode JWT -JwtToken jwt -ApiKey key " +
            "-Prefix pre -QopsProxyOauthUrl https://proxy.example/ -License ABCD-1234-EFGH-5678");

        Assert.Empty(result.Errors);
        var repository = Repository(session);
        Assert.Equal(("f*", "e*", "*.qvw", "r*", "apps"), ((string)repository["Filter"], (string)repository["ExtensionsFilter"], (string)repository["Ignore"], (string)repository["Reduce"], (string)repository["AppSubfolders"]));
        Assert.True((bool)repository["UseBuildDiffs"] && (bool)repository["SkipExtensions"] && (bool)repository["IncludeBookmarks"]);
        Assert.Equal((int)EOLStyle.LF, (int)repository["EOLStyle"]);
        Assert.Null(repository["SenseUrl"]);
        var profile = Profile(session, "default");
        Assert.Equal(((int)QopsMode.QlikView, "https://sense.example/", "dom\\u", "/c.pfx", "pw"), ((int)profile["Mode"], (string)profile["SenseUrl"], (string)profile["SenseUser"], (string)profile["SenseCertificate"], (string)profile["SensePassword"]));
        Assert.Equal(((int)QlikSenseAuthMode.JWT, "jwt", "key", "pre", "https://proxy.example/"), ((int)profile["QlikSenseAuthMode"], (string)profile["JwtToken"], (string)profile["ApiKey"], (string)profile["Prefix"], (string)profile["QopsProxyOauthUrl"]));
        Assert.Equal((int)EOLStyle.CRLF, (int)profile["GlobalEOLStyle"]);
        Assert.Equal("ABCD-1234-EFGH-5678", File.ReadAllText(Path.Combine(session.ConfigFolder, "license.key")));

        // A subfolder that does not exist is refused and nothing is saved.
        session.Run("QOps-SetConfig -AppSubfolders missing -Filter 'g*'");
        Assert.Equal("f*", (string)Repository(session)["Filter"]);
    }

    [Fact]
    public void SetConfig_Profile_CreatesAndSwitchesProfiles()
    {
        using var session = new QopsSession();
        session.Run("QOps-SetConfig -Mode QlikView -SenseURL https://prod.example/ -Profile Prod");
        session.Run("QOps-SetConfig -SenseURL https://dev.example/ -Profile dev");
        Assert.Equal("dev", (string)Repository(session)["Profile"]);
        Assert.Equal("https://prod.example/", (string)Profile(session, "prod")["SenseUrl"]);
        Assert.Equal("https://dev.example/", (string)Profile(session, "dev")["SenseUrl"]);

        session.Run("QOps-SetConfig -Profile prod");
        Assert.Equal("prod", (string)Repository(session)["Profile"]);
        Assert.Contains("https://prod.example/", session.Run("QOps-ShowDefault").Text);

        Assert.Contains("There is no profile named test", session.Run("QOps-SetConfig -Profile test").Text);
        Assert.Equal("prod", (string)Repository(session)["Profile"]);
    }

    [Fact]
    public void ProfileChoice_CmdletThenRepositoryThenEnvironmentThenDefault()
    {
        using var session = new QopsSession();
        session.Run("QOps-SetConfig -Mode QlikView -SenseURL https://default.example/");
        session.Run("QOps-SetConfig -SenseURL https://prod.example/ -Profile prod");
        session.Run("QOps-SetConfig -SenseURL https://dev.example/ -Profile dev");

        Assert.Contains("https://prod.example/", session.Run("QOps-ShowDefault -Profile prod").Text);
        Assert.Contains("https://dev.example/", session.Run("QOps-ShowDefault").Text);

        var repository = Repository(session);
        repository["Profile"] = "";
        File.WriteAllText(Path.Combine(session.Repo, ".qopsconfig"), repository.ToString());
        Environment.SetEnvironmentVariable("QopsProfile", "prod");
        Assert.Contains("https://prod.example/", session.Run("QOps-ShowDefault").Text);
        Environment.SetEnvironmentVariable("QopsProfile", null);
        Assert.Contains("https://default.example/", session.Run("QOps-ShowDefault").Text);
    }

    [Theory]
    [InlineData("QOps-SetMode QlikSaaS", "Mode", "3")]
    [InlineData("QOps-SetSenseUrl https://sense.example/", "SenseUrl", "https://sense.example/")]
    [InlineData("QOps-SetSenseUser 'dom\\user'", "SenseUser", "dom\\user")]
    [InlineData("QOps-SetSensePath /certs/client.pfx", "SenseCertificate", "/certs/client.pfx")]
    [InlineData("QOps-SetSensePassword secret", "SensePassword", "secret")]
    public void ProfileSetters_StoreInTheProfile(string command, string property, string expected)
    {
        using var session = new QopsSession();
        session.Run("QOps-SetMode QlikView");

        Assert.Empty(session.Run(command).Errors);

        Assert.Equal(expected, (string)Profile(session, "default")[property]);
        Assert.Null(Repository(session)[property]);
    }

    [Theory]
    [InlineData("QOps-SetFilter 'a*;b*'", "Filter", "a*;b*")]
    [InlineData("QOps-SetReduce 'r*'", "Reduce", "r*")]
    [InlineData("QOps-SetIgnore '*.qvw'; QOps-SetIgnore -Append '*.zip'", "Ignore", "*.qvw;*.zip")]
    public void RepositorySetters_StoreInTheRepository(string command, string property, string expected)
    {
        using var session = new QopsSession();
        session.Run("QOps-SetMode QlikView");

        Assert.Empty(session.Run(command).Errors);

        Assert.Equal(expected, (string)Repository(session)[property]);
    }

    [Fact]
    public void RemoveConfig_RemovesRepositoryProfilesAndAll()
    {
        using var session = new QopsSession();
        session.Run("QOps-SetConfig -Mode QlikView -SenseURL https://default.example/");
        session.Run("QOps-SetConfig -SenseURL https://prod.example/ -Profile prod");
        var store = Path.Combine(session.ConfigFolder, ".qopsconfig");

        Assert.Contains("one or more keys are mandatory", session.Run("QOps-RemoveConfig").Text);

        session.Run("QOps-RemoveConfig -Global");
        Assert.DoesNotContain("\"prod\"", File.ReadAllText(store));
        Assert.Equal("", (string)Repository(session)["Profile"]);

        session.Run("QOps-RemoveConfig -Profile default");
        Assert.DoesNotContain("\"default\"", File.ReadAllText(store));

        session.Run("QOps-RemoveConfig -Repository -All");
        Assert.False(File.Exists(Path.Combine(session.Repo, ".qopsconfig")));
        Assert.False(File.Exists(store));
    }

    [Fact]
    public void RemoveConfig_PruneAll_NeedsForce()
    {
        using var session = new QopsSession();
        session.Run("QOps-SetMode QlikView; QOps-SetLicense ABCD-1234-EFGH-5678");

        session.Run("QOps-RemoveConfig -PruneAll");
        Assert.True(File.Exists(Path.Combine(session.ConfigFolder, "license.key")));

        session.Run("QOps-RemoveConfig -PruneAll -Force");
        Assert.False(Directory.Exists(session.ConfigFolder));
        Assert.False(Directory.Exists(Path.Combine(session.Home, ".local", "share", "Qops")));
        Assert.False(File.Exists(Path.Combine(session.Repo, ".qopsconfig")));
    }

    [Fact]
    public void OldRepositoryFile_IsConvertedToRepositoryAndProfile()
    {
        using var session = new QopsSession();
        File.WriteAllText(Path.Combine(session.Repo, ".qopsconfig"),
            "{ \"Profile\": \"\", \"Mode\": 2, \"Filter\": \"old*\", \"SenseUrl\": \"https://old.example/\", \"SenseUser\": \"dom\\\\old\" }");

        var text = session.Run("QOps-ShowDefault").Text;

        Assert.Contains("https://old.example/", text);
        Assert.Equal("https://old.example/", (string)Profile(session, "default")["SenseUrl"]);
        Assert.Equal("old*", (string)Repository(session)["Filter"]);
        Assert.Null(Repository(session)["SenseUrl"]);
    }

    [Fact]
    public void RepositoryRoot_IsFoundUpward_ExceptBySetConfig()
    {
        using var session = new QopsSession();
        session.Run("QOps-SetMode QlikView; QOps-SetFilter 'root*'");
        var sub = Directory.CreateDirectory(Path.Combine(session.Repo, "a", "b")).FullName;
        session.Cd(sub);

        var result = session.Run("QOps-ShowDefault; (Get-Location).Path");

        Assert.Contains("root*", result.Text);
        Assert.Equal(session.Repo, result.Objects.Last().ToString());

        session.Cd(sub);
        session.Run("QOps-SetConfig -Filter 'sub*'");
        Assert.True(File.Exists(Path.Combine(sub, ".qopsconfig")));
        Assert.Equal("root*", (string)Repository(session)["Filter"]);
    }

    [Fact]
    public void Gitignore_GetsTheLocalFiles_AndLetsTheConfigIn()
    {
        using var session = new QopsSession();
        var gitignore = Path.Combine(session.Repo, ".gitignore");
        File.WriteAllLines(gitignore, new[] { "bin/", ".qopsconfig", "AppHash.json" });

        session.Run("QOps-SetMode QlikView; QOps-SetFilter 'a*'");

        Assert.Equal(new[] { "bin/", "AppHash.json", "*.*shared", "*App.local.json", "Extensions/*.local.json" }, File.ReadAllLines(gitignore));
    }

    [Fact]
    public void EndOfLine_ARepositorySettingTakesTheProfilesStyle_WhenNoneIsGiven()
    {
        using var session = new QopsSession();

        session.Run("QOps-SetConfig -Mode QlikView -GlobalEOLStyle LF");
        session.Run("QOps-SetConfig -Filter 'a*'");
        Assert.Equal((int)EOLStyle.LF, (int)Repository(session)["EOLStyle"]);
    }

    [Fact]
    public void BranchParameters_CompleteWithTheRepositoryBranches()
    {
        using var session = new QopsSession();
        QopsSession.Git(session.Repo, "-c user.name=t -c user.email=t@example.com commit -q --allow-empty -m init");
        QopsSession.Git(session.Repo, "branch feature/one");

        var result = session.Run("(TabExpansion2 'QOps-Commit -Branch feat').CompletionMatches.CompletionText");

        Assert.Equal("feature/one", result.Single);
    }
}
