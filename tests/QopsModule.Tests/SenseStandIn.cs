using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Qlik.Engine;

namespace QopsModule.Tests;

/// <summary>
/// The Qlik Sense stand-in (stubs/QlikServer) for the tests: one per test run, on a random loopback
/// address with the ports the code's rules use (engine 4747, Repository Service 4242, and 80: behind
/// a JWT virtual proxy the code reaches the engine on the scheme's default port). Virtual proxies
/// take JWTs signed with JwtKey; the QOps proxy's sign-in signs QOPS\alice in. Its apps are
/// made as a user makes them, through the module's engine SDK and Repository Service client:
/// QOPS\alice creates them, publishes three to two streams and gives one to QOPS\bob.
/// </summary>
public static class SenseStandIn
{
    public const string Password = "secret";
    /// <summary>
    /// The API key the stand-in takes, as Qlik Cloud does (QlikSaaS mode).
    /// </summary>
    public const string ApiKey = "qops-test-api-key";

    public const string JwtKey = "the virtual proxy's key";

    private static readonly Lazy<string> _url = new Lazy<string>(Start);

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
    public static string Url => _url.Value;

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

    private static string Start()
    {
        string url = null;
        for (var attempt = 0; url == null; attempt++)
        {
            var host = $"127.{Random.Shared.Next(1, 255)}.{Random.Shared.Next(0, 256)}.{Random.Shared.Next(2, 255)}";
            try
            {
                var app = QlikServer.Program.Start($"http://{host}:4747", $"http://{host}:4242", $"http://{host}:80");
                app.Configuration["JwtKey"] = JwtKey;
                app.Configuration["ProxyUser"] = "QOPS\\alice";
                app.Configuration["ApiKey"] = ApiKey;
                url = $"http://{host}:4747";
            }
            catch (IOException) when (attempt < 5)
            {
            }
        }

        var folder = Directory.CreateTempSubdirectory("qops-sense-").FullName;
        var certificate = Certificate(folder);
        QrsHelper Qrs(string user)
        {
            var qrs = new QrsHelper(null);
            qrs.Connect(new QopsConfig { SenseUrl = url, SenseUser = "QOPS\\" + user, SenseCertificate = certificate, SensePassword = Password }, null);
            // Signing in adds the user.
            qrs.GetCurrentOwner();
            return qrs;
        }
        using var alice = Qrs("alice");
        using var bob = Qrs("bob");
        var location = Location.FromUri(url);
        ((Qlik.Sense.JsonRpc.ILocation)location).AsDirectConnection("QOPS", "alice", new X509Certificate2Collection(X509CertificateLoader.LoadPkcs12FromFile(certificate, Password)));
        foreach (var (name, stream, owner) in Apps)
        {
            var app = location.CreateAppWithName(name);
            AppIds[name] = app.AppId;
            if (stream != null)
            {
                if (!location.Hub().GetStreamList().Any(x => x.Name == stream))
                {
                    alice.CreateStream(stream);
                }
                location.App(app).Publish(location.Hub().GetStreamList().Single(x => x.Name == stream).Id, name);
            }
            if (owner != "alice")
            {
                alice.ChangeAppOwner(app.AppId, "QOPS\\" + owner);
            }
        }
        Directory.Delete(folder, true);
        return url;
    }
}
