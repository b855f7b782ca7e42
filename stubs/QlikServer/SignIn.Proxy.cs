// Part of the stand-in for Qlik Sense Enterprise: sign-in through a proxy. A virtual proxy (any
// path prefix) takes a JWT, signed HS256 with the key the stand-in is started with (setting JwtKey),
// sets a session cookie for the user the token names and takes that cookie afterwards. The QOps
// proxy takes an access token that the stand-in's OAuth sign-in issued (Proxy.cs).

using System;
using System.Buffers.Text;
using System.Security.Cryptography;
using System.Text;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public static partial class SignIn
    {
        /// <summary>
        /// At a virtual proxy: the session of its cookie `X-Qlik-Session-{prefix}`, else a new
        /// session for the JWT in `Authorization: Bearer`, whose cookie the answer sets.
        /// </summary>
        public static QlikUser Jwt(HttpContext context, QlikState state)
        {
            if (context.GetRouteValue("proxy") is not string proxy)
            {
                return null;
            }
            var cookie = "X-Qlik-Session-" + proxy;
            context.Request.Cookies.TryGetValue(cookie, out var session);
            lock (state)
            {
                if (state.Sessions.TryGetValue(session ?? "", out var known))
                {
                    return known;
                }
            }
            var header = context.Request.Headers.Authorization.ToString();
            var claims = header.StartsWith("Bearer ") ? Verify(header.Substring(7), context.RequestServices.GetRequiredService<IConfiguration>()["JwtKey"]) : null;
            if (claims == null)
            {
                return null;
            }
            var user = state.User((string)claims["userDirectory"], (string)claims["userId"]);
            session = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
            lock (state)
            {
                state.Sessions[session] = user;
            }
            context.Response.Cookies.Append(cookie, session, new CookieOptions { HttpOnly = true, Path = "/" });
            return user;
        }

        /// <summary>
        /// The QOps proxy: an access token that the stand-in issued and that has not expired, in
        /// the header X-Qops-Authorization.
        /// </summary>
        public static QlikUser QopsProxy(HttpContext context, QlikState state)
        {
            return state.Redeem("access", context.Request.Headers["X-Qops-Authorization"].ToString());
        }

        /// <summary>
        /// The claims of a JWT signed HS256 with key that names userId and userDirectory and has
        /// not expired (exp); else null.
        /// </summary>
        private static JObject Verify(string token, string key)
        {
            var parts = token.Split('.');
            try
            {
                if (string.IsNullOrEmpty(key) || parts.Length != 3 || (string)JObject.Parse(Encoding.UTF8.GetString(Base64Url.DecodeFromChars(parts[0])))["alg"] != "HS256"
                    || !CryptographicOperations.FixedTimeEquals(HMACSHA256.HashData(Encoding.UTF8.GetBytes(key), Encoding.ASCII.GetBytes(parts[0] + "." + parts[1])), Base64Url.DecodeFromChars(parts[2])))
                {
                    return null;
                }
                var claims = JObject.Parse(Encoding.UTF8.GetString(Base64Url.DecodeFromChars(parts[1])));
                return (long?)claims["exp"] > DateTimeOffset.UtcNow.ToUnixTimeSeconds() && claims["userId"] != null && claims["userDirectory"] != null ? claims : null;
            }
            catch (Exception ex) when (ex is FormatException or JsonException)
            {
                return null;
            }
        }
    }
}
