using System;
using System.Threading.Tasks;

namespace QopsModule.Helpers
{
    /// <summary>
    /// Gets and refreshes the token pair that the QOps proxy (signed in through Azure AD) accepts
    /// in the X-Qops-Authorization header.
    /// </summary>
    public class AzureOauthHelper
    {
        private readonly Uri _oauthUrl;

        private readonly Logger _logger;

        public AzureOauthHelper(Uri oauthUrl, Logger logger)
        {
            _oauthUrl = oauthUrl;
            _logger = logger;
        }

        public Task<TokenPair> GetTokenPairAsync()
        {
            throw new NotImplementedException("QopsProxyViaAzureAD sign-in: done in the Qlik Sense issue");
        }

        public Task<TokenPair> RefreshToken(string refreshToken)
        {
            throw new NotImplementedException("QopsProxyViaAzureAD sign-in: done in the Qlik Sense issue");
        }
    }

    public class TokenPair
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
    }
}
