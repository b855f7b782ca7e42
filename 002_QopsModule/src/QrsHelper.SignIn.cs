namespace QopsModule
{
    /// <summary>
    /// Sign-in through the proxy (JWT).
    /// </summary>
    public partial class QrsHelper
    {
        private const string SignIn = "Qlik Sense sign-in modes JWT and QopsProxyViaAzureAD";

        public string GetSessionCookie() => throw Later(SignIn);
    }
}
