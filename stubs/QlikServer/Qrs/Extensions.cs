// Part of the stand-in for the Qlik Sense Repository Service: extensions (/qrs/extension), each
// kept as its full record (name, tags, customProperties, references to its files).

using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public partial class QlikState
    {
        public List<JObject> Extensions { get; } = new List<JObject>();
    }

    public static partial class Qrs
    {
        public static void Extensions(IEndpointRouteBuilder qrs)
        {
            qrs.MapGet("/extension/full", (HttpContext context, QlikState state) =>
            {
                lock (state)
                {
                    return Program.Json(new JArray(Filter(state.Extensions, context)));
                }
            });
        }
    }
}
