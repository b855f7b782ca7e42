/*
 * Authentication method: certificate is 0, proxy via Azure AD is 1, JWT is 2.
 */
namespace QopsModule
{
    public enum QlikSenseAuthMode
    {
        Certificate = 0,
        QopsProxyViaAzureAD = 1,
        JWT = 2,
    }
}
