// Part of the stand-in for the Qlik Sense Repository Service: apps on the server. An app replaces
// another's content, is deleted, is exported as a QVF file of the stand-in (Qvf.cs) for download,
// and a QVF file is uploaded as a new app.

using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public static partial class Qrs
    {
        public static void AppsOnServer(IEndpointRouteBuilder qrs)
        {
            // The app named by the query value app takes the content of the app {id}.
            qrs.MapPut("/app/{id}/replace", (string id, string app, QlikState state) =>
            {
                lock (state)
                {
                    var source = state.App(id);
                    var target = state.App(app ?? "");
                    if (source == null || target == null)
                    {
                        return NotFound("App");
                    }
                    target.Replace(source);
                    return Program.Json(AppRecord(target));
                }
            });

            qrs.MapDelete("/app/{id}", (string id, QlikState state) =>
            {
                lock (state)
                {
                    return state.Apps.RemoveAll(x => x.Id == id) == 0 ? NotFound("App") : Results.NoContent();
                }
            });

            // The QVF file of the app, without data with skipData, waits at downloadPath.
            qrs.MapPost("/app/{id}/export/{token}", (string id, string token, bool? skipData, QlikState state) =>
            {
                lock (state)
                {
                    var app = state.App(id);
                    if (app == null)
                    {
                        return NotFound("App");
                    }
                    state.Exports[token] = app.ToQvf(skipData == true);
                    return Program.Json(new JObject { ["exportToken"] = token, ["appId"] = id, ["downloadPath"] = $"/tempcontent/{token}/{Uri.EscapeDataString(app.Name)}.qvf" }, 201);
                }
            });

            // The body, a QVF file of the stand-in, as a new app of the caller's named name; its
            // data only with keepData.
            qrs.MapPost("/app/upload", async (string name, bool? keepData, HttpContext context, QlikState state) =>
            {
                var file = new MemoryStream();
                await context.Request.Body.CopyToAsync(file);
                if (string.IsNullOrWhiteSpace(name))
                {
                    return Results.Text("An app needs a name.", statusCode: 400);
                }
                try
                {
                    var app = QlikApp.FromQvf(file.ToArray(), name, SignIn.Caller(context), keepData == true);
                    lock (state)
                    {
                        state.Apps.Add(app);
                    }
                    return Program.Json(AppRecord(app), 201);
                }
                catch (FormatException e)
                {
                    return Results.Text(e.Message, statusCode: 400);
                }
            });
        }
    }
}
