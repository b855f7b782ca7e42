// Part of the stand-in for Qlik Sense Enterprise: the proxy's user route, and the QOps proxy that
// stands in front of it with sign-in through Azure AD. The user route (/qps/user, also behind a
// virtual proxy prefix) tells the signed-in user (GET), or ends (DELETE) every virtual proxy session
// of the user (their session cookies are no longer taken) and the user's engine sessions (apps
// opened without data), answering the ended proxy sessions. Azure AD is not rebuilt: the stand-in
// plays its OAuth 2.0 endpoints plainly (authorization code flow; /oauth2/authorize signs in the
// user the setting ProxyUser names, "DIRECTORY\user", without a page) and issues and checks its own
// codes, access tokens (one hour) and refresh tokens (each used once). The licence lease always
// refuses.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public partial class QlikState
    {
        /// <summary>
        /// The virtual proxies' sessions: the user of each session cookie value.
        /// </summary>
        public Dictionary<string, QlikUser> Sessions { get; } = new Dictionary<string, QlikUser>();

        /// <summary>
        /// What the OAuth sign-in issued: kind ("code", "access", "refresh"), user and expiry of each.
        /// </summary>
        public Dictionary<string, (string Kind, QlikUser User, DateTime Expires)> Tokens { get; } = new Dictionary<string, (string, QlikUser, DateTime)>();

        internal string Issue(string kind, QlikUser user, TimeSpan lifetime)
        {
            var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
            lock (this)
            {
                Tokens[token] = (kind, user, DateTime.UtcNow + lifetime);
            }
            return token;
        }

        /// <summary>
        /// The user of a token of this kind that has not expired, else null; a code or refresh
        /// token is good for one use.
        /// </summary>
        internal QlikUser Redeem(string kind, string token)
        {
            lock (this)
            {
                if (!Tokens.TryGetValue(token ?? "", out var issued) || issued.Kind != kind || issued.Expires < DateTime.UtcNow)
                {
                    return null;
                }
                if (kind != "access")
                {
                    Tokens.Remove(token);
                }
                return issued.User;
            }
        }
    }

    public static partial class Routes
    {
        public static void Proxy(IEndpointRouteBuilder app)
        {
            foreach (var user in Program.SignedIn(app, "/qps/user"))
            {
                user.MapGet("", (HttpContext context) =>
                {
                    var caller = SignIn.Caller(context);
                    return Program.Json(new JObject { ["userDirectory"] = caller.UserDirectory, ["userId"] = caller.UserId });
                });
                user.MapDelete("", (HttpContext context, QlikState state) =>
                {
                    var caller = SignIn.Caller(context);
                    lock (state)
                    {
                        var ended = state.Sessions.Where(x => x.Value == caller).Select(x => x.Key).ToArray();
                        foreach (var session in ended)
                        {
                            state.Sessions.Remove(session);
                        }
                        state.NoDataSessions.RemoveWhere(x => x.StartsWith(caller.Id + " "));
                        return Program.Json(new JArray(ended.Select(x => new JObject { ["sessionId"] = x, ["userDirectory"] = caller.UserDirectory, ["userId"] = caller.UserId })));
                    }
                });
            }

            app.MapGet("/api/proxy-administration/login-link", (HttpContext context) =>
                Program.Json(new JObject { ["success"] = true, ["message"] = $"{context.Request.Scheme}://{context.Request.Host}/oauth2/authorize?client_id=qops" }));

            app.MapPost("/api/proxy-administration/lease-licence", () => Program.Json(new JObject { ["success"] = false, ["message"] = "No licence to lease: the licence server refused the request." }))
                .AddEndpointFilter(Program.CheckSignedIn);

            app.MapGet("/oauth2/authorize", (HttpContext context, QlikState state, IConfiguration configuration) =>
            {
                var redirect = context.Request.Query["redirect_uri"].ToString();
                var name = (configuration["ProxyUser"] ?? "").Split('\\');
                if (redirect == "")
                {
                    return Results.Text("redirect_uri is missing.", statusCode: 400);
                }
                return Results.Redirect(name.Length == 2
                    ? QueryHelpers.AddQueryString(redirect, "code", state.Issue("code", state.User(name[0], name[1]), TimeSpan.FromMinutes(5)))
                    : QueryHelpers.AddQueryString(redirect, new Dictionary<string, string> { ["error"] = "access_denied", ["error_description"] = "No user signs in: the setting ProxyUser is not DIRECTORY\\user." }));
            });

            app.MapPost("/oauth2/token", async (HttpContext context, QlikState state) =>
            {
                var form = await context.Request.ReadFormAsync();
                var user = form["grant_type"] == "authorization_code" ? state.Redeem("code", form["code"])
                    : form["grant_type"] == "refresh_token" ? state.Redeem("refresh", form["refresh_token"]) : null;
                if (user == null)
                {
                    return Program.Json(new JObject { ["error"] = "invalid_grant", ["error_description"] = "The code or refresh token is unknown, used or expired." }, 400);
                }
                return Program.Json(new JObject
                {
                    ["token_type"] = "Bearer",
                    ["expires_in"] = 3600,
                    ["access_token"] = state.Issue("access", user, TimeSpan.FromHours(1)),
                    ["refresh_token"] = state.Issue("refresh", user, TimeSpan.FromDays(90))
                });
            });
        }
    }
}
