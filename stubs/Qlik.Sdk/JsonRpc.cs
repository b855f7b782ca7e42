// Part of the replacement of the Qlik .NET SDK: a stand-in written from the module's callers.
// The connection side of a location: how it signs in, and its headers. Location and QcsLocation
// in Qlik.Engine implement these.

using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace Qlik.Sense.JsonRpc
{
    public static class RpcConnection
    {
        /// <summary>
        /// How long a call to the engine may take, in milliseconds; for every connection.
        /// </summary>
        public static int Timeout { get; set; }
    }

    public interface ILocation
    {
        IDictionary<string, string> CustomUserHeaders { get; }
        string VirtualProxyPath { get; set; }
        string SessionCookie { get; }

        void AsDirectConnection(string userDirectory, string userId, X509Certificate2Collection certificates);
        void AsExistingSessionViaProxy(string sessionId, string cookieName);
        void AsStaticHeaderUserViaProxy(string userId, string headerName);
    }

    public interface IQcsLocation
    {
        void AsApiKey(string apiKey);
    }
}
