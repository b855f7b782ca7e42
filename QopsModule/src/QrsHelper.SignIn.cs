using System.Linq;
using System.Net.Http;

namespace QopsModule
{
    /// <summary>
    /// Sign-in through the proxy: JWT at the virtual proxy Prefix, or the QOps proxy's access
    /// token.
    /// </summary>
    public partial class QrsHelper
    {
        /// <summary>
        /// The proxy's route for the signed-in user, beside qrs/.
        /// </summary>
        private const string ProxyUser = "../qps/user";

        /// <summary>
        /// The session cookie ("name=value") of the virtual proxy: the stored one while the proxy
        /// still takes it, else the one the proxy sets on signing in with the JWT.
        /// </summary>
        public string GetSessionCookie()
        {
            using (var response = Send(HttpMethod.Get, ProxyUser))
            {
                if (response.Headers.TryGetValues("Set-Cookie", out var cookies))
                {
                    return cookies.First().Split(';')[0];
                }
                return _config.SenseSessionCookie;
            }
        }

        /// <summary>
        /// Adds the proxy's sign-in to a request, read at each request as the tokens and the
        /// cookie change: the QOps proxy's access token, or the JWT and the stored session cookie.
        /// </summary>
        private void SignInViaProxy(HttpRequestMessage request)
        {
            switch (_config.QlikSenseAuthMode)
            {
                case QlikSenseAuthMode.QopsProxyViaAzureAD:
                    request.Headers.TryAddWithoutValidation("X-Qops-Authorization", _config.QlikSenseOAuthAccessToken);
                    break;
                case QlikSenseAuthMode.JWT:
                    request.Headers.TryAddWithoutValidation("Authorization", "Bearer " + _config.JwtToken);
                    if (!string.IsNullOrEmpty(_config.SenseSessionCookie))
                    {
                        request.Headers.TryAddWithoutValidation("Cookie", _config.SenseSessionCookie);
                    }
                    break;
            }
        }
    }
}
