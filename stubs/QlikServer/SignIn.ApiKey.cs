// Part of the stand-in for Qlik Cloud: sign-in with an API key, on the engine and the REST API
// alike. The key the stand-in accepts is the setting ApiKey (start option --ApiKey <key>).

using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace QlikServer
{
    public static partial class SignIn
    {
        /// <summary>
        /// The user directory of the key's user: the cloud's callers.
        /// </summary>
        internal const string Cloud = "CLOUD";

        /// <summary>
        /// The header `Authorization: Bearer <key>` with the key the stand-in was started with signs
        /// in as the key's user, CLOUD\developer.
        /// </summary>
        public static QlikUser ApiKey(HttpContext context, QlikState state)
        {
            var key = context.RequestServices.GetRequiredService<IConfiguration>()["ApiKey"];
            return !string.IsNullOrEmpty(key) && context.Request.Headers.Authorization.ToString() == "Bearer " + key
                ? state.User(Cloud, "developer")
                : null;
        }
    }
}
