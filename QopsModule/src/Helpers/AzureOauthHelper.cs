using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json.Linq;

namespace QopsModule.Helpers
{
    /// <summary>
    /// Gets and refreshes the token pair that the QOps proxy (signed in through Azure AD) accepts
    /// in the X-Qops-Authorization header. The OAuth address is the sign-in page (the OAuth 2.0
    /// authorization endpoint with the client's query values); the token endpoint is beside it,
    /// "token" in place of its last path segment.
    /// </summary>
    public class AzureOauthHelper
    {
        private static readonly HttpClient Client = new HttpClient();

        private readonly Uri _oauthUrl;

        private readonly Logger _logger;

        public AzureOauthHelper(Uri oauthUrl, Logger logger)
        {
            _oauthUrl = oauthUrl;
            _logger = logger;
        }

        /// <summary>
        /// Signs in in the browser: opens the sign-in page with a redirect to a listener on a free
        /// port of localhost, and trades the code that comes back for a token pair.
        /// </summary>
        public async Task<TokenPair> GetTokenPairAsync()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var redirectUri = $"http://localhost:{((IPEndPoint)free.LocalEndpoint).Port}/";
            free.Stop();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(redirectUri);
                listener.Start();

                var url = $"{_oauthUrl}{(_oauthUrl.Query == "" ? "?" : "&")}response_type=code&redirect_uri={Uri.EscapeDataString(redirectUri)}";
                _logger.LogInformation("Sign in on the page that opens in the browser (or open it yourself): " + url);
                try
                {
                    Process.Start(new ProcessStartInfo(url) { UseShellExecute = true })?.Dispose();
                }
                catch (Exception ex)
                {
                    _logger.LogDebug(ex.Message);
                }

                var context = await listener.GetContextAsync().WaitAsync(TimeSpan.FromMinutes(5));
                var query = context.Request.QueryString;
                var page = Encoding.UTF8.GetBytes(query["code"] != null ? "Signed in to QOps. You can close this page." : "QOps sign-in failed.");
                context.Response.OutputStream.Write(page);
                context.Response.Close();
                var code = query["code"];
                if (code == null)
                {
                    throw new Exception($"Sign-in failed: {query["error"]} {query["error_description"]}");
                }
                var form = new Dictionary<string, string>
                {
                    ["grant_type"] = "authorization_code",
                    ["code"] = code,
                    ["redirect_uri"] = redirectUri
                };
                return await RequestTokens(form);
            }
        }

        public Task<TokenPair> RefreshToken(string refreshToken)
        {
            return RequestTokens(new Dictionary<string, string> { ["grant_type"] = "refresh_token", ["refresh_token"] = refreshToken });
        }

        /// <summary>
        /// Asks the token endpoint for a token pair, as the client of the OAuth address.
        /// </summary>
        private async Task<TokenPair> RequestTokens(Dictionary<string, string> form)
        {
            var client = HttpUtility.ParseQueryString(_oauthUrl.Query);
            foreach (var key in new[] { "client_id", "scope" })
            {
                if (client[key] != null)
                {
                    form[key] = client[key];
                }
            }
            var path = _oauthUrl.AbsolutePath;
            var tokenPath = path.Substring(0, path.LastIndexOf('/') + 1) + "token";
            var tokenUrl = new UriBuilder(_oauthUrl) { Path = tokenPath, Query = "" }.Uri;
            using (var response = await Client.PostAsync(tokenUrl, new FormUrlEncodedContent(form)))
            {
                var text = await response.Content.ReadAsStringAsync();
                var answer = JObject.Parse(text);
                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception($"Token request refused: {answer["error"]} {answer["error_description"]}");
                }
                return new TokenPair { AccessToken = (string)answer["access_token"], RefreshToken = (string)answer["refresh_token"] };
            }
        }
    }

    public class TokenPair
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
    }
}
