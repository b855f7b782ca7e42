// Part of the stand-in for Qlik Sense Enterprise: apps' content files. The Repository Service
// takes them (POST /qrs/appcontent/{app id}/uploadfile?externalpath=name&overwrite=true, the
// file as the body); they are served to signed-in callers at /appcontent/{app id}/{name}, also
// behind a virtual proxy prefix.

using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace QlikServer
{
    public static partial class Qrs
    {
        public static void AppContent(IEndpointRouteBuilder qrs)
        {
            qrs.MapPost("/appcontent/{id}/uploadfile", async (string id, string externalpath, bool? overwrite, HttpContext context, QlikState state) =>
            {
                var content = new MemoryStream();
                await context.Request.Body.CopyToAsync(content);
                var name = Path.GetFileName(externalpath ?? "");
                lock (state)
                {
                    var app = state.App(id);
                    if (app == null)
                    {
                        return NotFound("App");
                    }
                    if (name == "" || (app.Content.ContainsKey(name) && overwrite != true))
                    {
                        return Results.Text("The file exists or has no name.", statusCode: 409);
                    }
                    app.Content[name] = content.ToArray();
                    return Results.Text($"/appcontent/{id}/{name}", statusCode: 201);
                }
            });
        }
    }

    public static partial class Routes
    {
        public static void AppContent(IEndpointRouteBuilder routes)
        {
            foreach (var signedIn in Program.SignedIn(routes))
            {
                signedIn.MapGet("/appcontent/{id}/{name}", (string id, string name, QlikState state) =>
                {
                    lock (state)
                    {
                        return state.App(id)?.Content.TryGetValue(name, out var file) == true ? Results.Bytes(file, "application/octet-stream") : Qrs.NotFound("File");
                    }
                });
            }
        }
    }
}
