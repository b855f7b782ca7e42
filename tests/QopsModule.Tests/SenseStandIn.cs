using System.Buffers.Text;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Qlik.Engine;

namespace QopsModule.Tests;

/// <summary>
/// The Qlik Sense stand-in (stubs/QlikServer) for the tests: one per test run, on a random loopback
/// address with the ports the code's rules use (engine 4747, Repository Service 4242, and 80: behind
/// a JWT virtual proxy the code reaches the engine on the scheme's default port). Virtual proxies
/// take JWTs signed with JwtKey; the QOps proxy's sign-in signs QOPS\alice in. The users alice, bob,
/// carol and dave sign in; its apps are made as a user makes them, through the module's engine SDK
/// and Repository Service client (Location and Qrs, alice's): alice creates them, publishes three
/// to two streams and gives one to bob.
/// </summary>
public static class SenseStandIn
{
    public const string Password = "secret";
    /// <summary>
    /// The API key the stand-in takes, as Qlik Cloud does (QlikSaaS mode).
    /// </summary>
    public const string ApiKey = "qops-test-api-key";

    public const string JwtKey = "the virtual proxy's key";

    private static readonly Lazy<(string Url, ILocation Location, QrsHelper Qrs)> _started = new Lazy<(string, ILocation, QrsHelper)>(Start);

    private static readonly HttpClient Client = new HttpClient();

    public static readonly (string Name, string Stream, string Owner)[] Apps =
    {
        ("Finance Sales", "Finance", "alice"),
        ("Finance Costs", "Finance", "bob"),
        ("Stock Levels", "Operations", "alice"),
        ("Draft Plan", null, "alice")
    };

    /// <summary>
    /// The engine's address, as SenseURL names it.
    /// </summary>
    public static string Url => _started.Value.Url;

    /// <summary>
    /// The engine as alice opens apps in it.
    /// </summary>
    public static ILocation Location => _started.Value.Location;

    /// <summary>
    /// The Repository Service as alice calls it.
    /// </summary>
    public static QrsHelper Qrs => _started.Value.Qrs;

    public static Dictionary<string, string> AppIds { get; } = new Dictionary<string, string>();

    /// <summary>
    /// A self-signed client certificate (.pfx with Password) in folder.
    /// </summary>
    public static string Certificate(string folder)
    {
        using var rsa = RSA.Create(2048);
        using var certificate = new CertificateRequest("CN=QOps test", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
            .CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
        var path = Path.Combine(folder, "client.pfx");
        File.WriteAllBytes(path, certificate.Export(X509ContentType.Pfx, Password));
        return path;
    }

    /// <summary>
    /// Signs the session in to the stand-in with certificate sign-in, as a user types it.
    /// </summary>
    public static RunResult SetConfig(QopsSession session, string user = "QOPS\\alice", string certificate = null, string url = null)
    {
        return session.Run($"QOps-SetConfig -Mode QlikSense -SenseURL {url ?? Url} -SenseUser '{user}' -SenseCertificate '{certificate ?? Certificate(session.Root)}' -SenseCertificatePassword {Password}");
    }

    /// <summary>
    /// Signs the session in through the virtual proxy jwt with a JWT of the user, signed with key.
    /// </summary>
    public static void SetJwtConfig(QopsSession session, string key = JwtKey, string user = "alice") =>
        session.Run($"QOps-SetConfig -Mode QlikSense -SenseURL {Url} -SenseAuthMode JWT -JwtToken {Jwt(key, user)} -Prefix jwt");

    /// <summary>
    /// A JWT of the user, signed with key, valid for ten minutes.
    /// </summary>
    public static string Jwt(string key, string user = "alice")
    {
        static string Part(string json) => Base64Url.EncodeToString(Encoding.UTF8.GetBytes(json));
        var signed = Part("{\"alg\":\"HS256\",\"typ\":\"JWT\"}") + "." + Part($"{{\"userDirectory\":\"QOPS\",\"userId\":\"{user}\",\"exp\":{DateTimeOffset.UtcNow.AddMinutes(10).ToUnixTimeSeconds()}}}");
        return signed + "." + Base64Url.EncodeToString(HMACSHA256.HashData(Encoding.UTF8.GetBytes(key), Encoding.ASCII.GetBytes(signed)));
    }

    public static T J<T>(string json) => JsonConvert.DeserializeObject<T>(json);

    /// <summary>
    /// A new app of alice's with the script (saved, and reloaded when asked), published to the
    /// stream under its name when one is given (the stream made when missing), given to the owner.
    /// </summary>
    public static string MakeApp(string name, string script = null, bool reload = false, string stream = null, string owner = null) =>
        MakeApp(Location, Qrs, name, script, reload, stream, owner);

    private static string MakeApp(ILocation location, QrsHelper qrs, string name, string script = null, bool reload = false, string stream = null, string owner = null)
    {
        var id = location.CreateAppWithName(name).AppId;
        using var app = location.App(id);
        if (script != null)
        {
            app.SetScript(script);
            if (reload)
            {
                app.DoReload();
            }
            app.DoSave();
        }
        if (stream != null)
        {
            if (!location.Hub().GetStreamList().Any(x => x.Name == stream))
            {
                qrs.CreateStream(stream);
            }
            app.Publish(location.Hub().GetStreamList().Single(x => x.Name == stream).Id, name);
        }
        if (owner != null)
        {
            qrs.ChangeAppOwner(id, "QOPS\\" + owner);
        }
        return id;
    }

    public static string Script(string appId)
    {
        using var app = Location.App(appId);
        return app.GetScript();
    }

    /// <summary>
    /// A call to the stand-in's REST API as the API key's user makes it: the Repository Service
    /// (qrs/..., with its Xrfkey) or Qlik Cloud's (api/v1/...); the body JSON or a file's bytes.
    /// </summary>
    public static JToken Rest(HttpMethod method, string path, object body = null)
    {
        using var request = new HttpRequestMessage(method, Url + "/" + path + (path.Contains('?') ? "&" : "?") + "xrfkey=0123456789abcdef")
        {
            Content = body switch { null => null, byte[] file => new ByteArrayContent(file), _ => new StringContent(body.ToString(), Encoding.UTF8, "application/json") }
        };
        request.Headers.Add("X-Qlik-Xrfkey", "0123456789abcdef");
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", ApiKey);
        var text = Client.Send(request).Content.ReadAsStringAsync().Result;
        return text == "" ? null : JToken.Parse(text);
    }

    private static (string, ILocation, QrsHelper) Start()
    {
        string url = null;
        for (var attempt = 0; url == null; attempt++)
        {
            var host = QopsSession.Loopback();
            try
            {
                var server = QlikServer.Program.Start($"http://{host}:4747", $"http://{host}:4242", $"http://{host}:80");
                server.Configuration["JwtKey"] = JwtKey;
                server.Configuration["ProxyUser"] = "QOPS\\alice";
                server.Configuration["ApiKey"] = ApiKey;
                url = $"http://{host}:4747";
            }
            catch (IOException) when (attempt < 5)
            {
            }
        }

        var folder = Directory.CreateTempSubdirectory("qops-sense-").FullName;
        var certificate = Certificate(folder);
        QrsHelper SignIn(string user)
        {
            var qrs = new QrsHelper(null);
            qrs.Connect(new QopsConfig { SenseUrl = url, SenseUser = "QOPS\\" + user, SenseCertificate = certificate, SensePassword = Password }, null);
            // Signing in adds the user.
            qrs.GetCurrentOwner();
            return qrs;
        }
        foreach (var user in new[] { "bob", "carol", "dave" })
        {
            SignIn(user).Dispose();
        }
        var alice = SignIn("alice");
        var location = Qlik.Engine.Location.FromUri(url);
        ((Qlik.Sense.JsonRpc.ILocation)location).AsDirectConnection("QOPS", "alice", new X509Certificate2Collection(X509CertificateLoader.LoadPkcs12FromFile(certificate, Password)));
        Directory.Delete(folder, true);
        foreach (var (name, stream, owner) in Apps)
        {
            AppIds[name] = MakeApp(location, alice, name, stream: stream, owner: owner == "alice" ? null : owner);
        }
        return (url, location, alice);
    }
}
