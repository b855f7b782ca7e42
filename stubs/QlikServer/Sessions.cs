// Part of the stand-in for Qlik Sense Enterprise: the proxy ends the caller's sessions. DELETE on
// the proxy's user route (/qps/user, also behind a virtual proxy prefix) ends every virtual proxy
// session of the signed-in user (their session cookies are no longer taken) and the user's engine
// sessions (apps opened without data); it answers the ended proxy sessions.

using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public static partial class Routes
    {
        public static void Sessions(IEndpointRouteBuilder app)
        {
            Delegate end = (HttpContext context, QlikState state) =>
            {
                if (SignIn.Caller(context) is not QlikUser caller)
                {
                    return Results.Text("Not signed in.", statusCode: 401);
                }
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
            };
            app.MapDelete("/qps/user", end);
            app.MapDelete("/{proxy}/qps/user", end);
        }
    }
}
