// Part of the stand-in for the Qlik Sense Repository Service: streams (/qrs/stream).

using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace QlikServer
{
    public static partial class Qrs
    {
        public static void Streams(IEndpointRouteBuilder qrs)
        {
            qrs.MapPost("/stream", async (HttpContext context, QlikState state) =>
            {
                var name = (string)(await Program.Body(context))["name"];
                if (string.IsNullOrWhiteSpace(name))
                {
                    return Results.Text("A stream needs a name.", statusCode: 400);
                }
                lock (state)
                {
                    var stream = new QlikStream { Name = name };
                    state.Streams.Add(stream);
                    return Program.Json(stream.ToJson(), 201);
                }
            });
        }
    }
}
