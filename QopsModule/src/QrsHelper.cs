using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// Client of the Qlik Sense Repository Service (QRS) REST API. Its areas are in the files
    /// QrsHelper.*.cs beside this one.
    /// </summary>
    public partial class QrsHelper : IDisposable, IQopsHelper
    {
        // The service refuses a request whose xrfkey query value is not the X-Qlik-Xrfkey header.
        private readonly string _xrfkey = RandomNumberGenerator.GetString("abcdefghijklmnopqrstuvwxyz0123456789", 16);
        private HttpClient _client;
        private string _baseUrl;
        private QopsConfig _config;

        public QrsHelper(Logger logger)
        {
            Logger = logger;
        }

        public Logger Logger { get; set; }

        /// <summary>
        /// With certificate sign-in the service is on port 4242 of SenseUrl's host, and the client
        /// certificate and SenseUser (as X-Qlik-User) sign in; otherwise it is reached through the
        /// proxy at SenseUrl plus Prefix.
        /// </summary>
        public void Connect(QopsConfig config, QopsCmdlet cmdlet)
        {
            _config = config;
            _cmdlet = cmdlet;
            var handler = new HttpClientHandler { UseCookies = false };
            _client = new HttpClient(handler);
            if (config.QlikSenseAuthMode == QlikSenseAuthMode.Certificate)
            {
                _baseUrl = new UriBuilder(config.SenseUrl) { Port = 4242, Path = "qrs/" }.Uri.ToString();
                var certificate = X509CertificateLoader.LoadPkcs12FromFile(config.SenseCertificate, config.SensePassword, X509KeyStorageFlags.UserKeySet);
                handler.ClientCertificates.Add(certificate);
                var user = config.SenseUser.Split('\\');
                _client.DefaultRequestHeaders.Add("X-Qlik-User", $"UserDirectory={user[0]}; UserId={user[1]}");
                // Over plain http the certificate can't be shown in TLS: it goes in the header that a
                // TLS-terminating proxy forwards.
                if (_baseUrl.StartsWith("http:"))
                {
                    _client.DefaultRequestHeaders.Add("X-Client-Cert", Convert.ToBase64String(certificate.RawData));
                }
            }
            else
            {
                _baseUrl = config.SenseUrl.TrimEnd('/') + "/" + (string.IsNullOrEmpty(config.Prefix) ? "" : config.Prefix.Trim('/') + "/") + "qrs/";
            }
        }

        public void Dispose()
        {
            _client?.Dispose();
        }

        /// <summary>
        /// Sends a request to path (relative to /qrs/, with or without a query) with the xrfkey;
        /// a refusal throws with the service's answer.
        /// </summary>
        private HttpResponseMessage Send(HttpMethod method, string path, HttpContent content = null)
        {
            var url = _baseUrl + path + (path.Contains('?') ? "&" : "?") + "xrfkey=" + _xrfkey;
            using (var request = new HttpRequestMessage(method, url) { Content = content })
            {
                request.Headers.Add("X-Qlik-Xrfkey", _xrfkey);
                SignInViaProxy(request);
                var response = _client.Send(request);
                if (!response.IsSuccessStatusCode)
                {
                    var answer = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
                    throw new Exception($"Repository Service, {method} {path}: {(int)response.StatusCode} {response.ReasonPhrase}. {answer}");
                }
                return response;
            }
        }

        /// <summary>
        /// Sends body as JSON and gives the JSON answer (null for none).
        /// </summary>
        private JToken Request(HttpMethod method, string path, object body = null)
        {
            StringContent content = null;
            if (body != null)
            {
                content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            }
            using (var response = Send(method, path, content))
            {
                var text = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
                return text == "" ? null : JToken.Parse(text);
            }
        }

        /// <summary>
        /// The user record of "UserDirectory\UserId" (a doubled backslash reads the same).
        /// </summary>
        private JToken FindUser(string user)
        {
            var parts = user.Split('\\', StringSplitOptions.RemoveEmptyEntries);
            var filter = $"userDirectory eq '{parts[0].Replace("'", "''")}' and userId eq '{parts[1].Replace("'", "''")}'";
            var found = Request(HttpMethod.Get, "user?filter=" + Uri.EscapeDataString(filter)).FirstOrDefault();
            if (found == null)
            {
                throw new Exception($"There is no user {user} in the Repository Service");
            }
            return found;
        }

        public QrsAppFull GetAppFullById(string appId)
        {
            var record = Request(HttpMethod.Get, "app/" + appId);
            return Entity<QrsAppFull>(record);
        }

        /// <summary>
        /// The owner as the module names it: name is the owner's user id.
        /// </summary>
        public QopsOwner GetAppOwner(string appId)
        {
            var owner = GetAppFullById(appId).owner;
            return new QopsOwner { name = owner.userId, userDirectory = owner.userDirectory, ownerId = owner.id };
        }

        /// <summary>
        /// The user id of the signed-in user, as GetAppOwner names owners: SenseUser's with
        /// certificate sign-in, else the one the proxy signed in.
        /// </summary>
        public string GetCurrentOwner()
        {
            JToken user;
            if (_config.QlikSenseAuthMode == QlikSenseAuthMode.Certificate)
            {
                user = FindUser(_config.SenseUser);
            }
            else
            {
                user = Request(HttpMethod.Get, ProxyUser);
            }
            return (string)user["userId"];
        }

        /// <summary>
        /// Makes the user "UserDirectory\UserId" the app's owner.
        /// </summary>
        public void ChangeAppOwner(string appId, string owner)
        {
            var user = FindUser(owner);
            var app = Request(HttpMethod.Get, "app/" + appId);
            app["owner"] = new JObject { ["id"] = user["id"] };
            Request(HttpMethod.Put, "app/" + appId, app);
        }

        public void CreateStream(string name)
        {
            Request(HttpMethod.Post, "stream", new { name });
        }
    }
}
