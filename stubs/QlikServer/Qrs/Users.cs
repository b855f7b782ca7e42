// Part of the stand-in for the Qlik Sense Repository Service: users (/qrs/user). A user is added
// on the first sign-in.

using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public static partial class Qrs
    {
        public static void Users(IEndpointRouteBuilder qrs)
        {
            qrs.MapGet("/user", (HttpContext context, QlikState state) =>
            {
                lock (state)
                {
                    return Program.Json(new JArray(Filter(state.Users.Select(x => x.ToJson()), context)));
                }
            });
        }
    }
}
