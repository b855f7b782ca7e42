// Part of the stand-in for the Qlik Sense Repository Service: apps (/qrs/app), and their copies.

using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public static partial class Qrs
    {
        // What the service gives for a date that was never set.
        private static readonly DateTime NoDate = new DateTime(1753, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static void Apps(IEndpointRouteBuilder qrs)
        {
            qrs.MapGet("/app/full", (HttpContext context, QlikState state) =>
            {
                lock (state)
                {
                    return Program.Json(new JArray(Filter(state.Apps.Select(AppRecord), context)));
                }
            });

            qrs.MapGet("/app/{id}", (string id, QlikState state) =>
            {
                lock (state)
                {
                    var app = state.App(id);
                    return app == null ? NotFound("App") : Program.Json(AppRecord(app));
                }
            });

            // Takes the name, the owner (by id), the tags and the custom properties of the record given.
            qrs.MapPut("/app/{id}", async (string id, HttpContext context, QlikState state) =>
            {
                var record = await Program.Body(context);
                lock (state)
                {
                    var app = state.App(id);
                    if (app == null)
                    {
                        return NotFound("App");
                    }
                    var refused = Refuse(state, "app", record, id);
                    if (refused != null)
                    {
                        return refused;
                    }
                    var owner = state.Users.Find(x => x.Id == (string)record.SelectToken("owner.id"));
                    if (owner == null && record.SelectToken("owner.id") != null)
                    {
                        return Results.Text("Owner not found.", statusCode: 400);
                    }
                    app.Owner = owner ?? app.Owner;
                    app.Tags = (JArray)record["tags"] ?? app.Tags;
                    app.CustomProperties = (JArray)record["customProperties"] ?? app.CustomProperties;
                    app.Name = (string)record["name"] ?? app.Name;
                    app.ModifiedDate = DateTime.UtcNow;
                    return Program.Json(AppRecord(app));
                }
            });

            // A copy of the app, of the caller's, under the name given (else the app's).
            qrs.MapPost("/app/{id}/copy", (string id, string name, HttpContext context, QlikState state) =>
            {
                lock (state)
                {
                    var app = state.App(id);
                    if (app == null)
                    {
                        return NotFound("App");
                    }
                    var copy = app.Copy(string.IsNullOrEmpty(name) ? app.Name : name, SignIn.Caller(context));
                    state.Apps.Add(copy);
                    return Program.Json(AppRecord(copy), 201);
                }
            });
        }

        /// <summary>
        /// An app's full record.
        /// </summary>
        internal static JObject AppRecord(QlikApp app)
        {
            return new JObject
            {
                ["id"] = app.Id,
                ["appId"] = "",
                ["name"] = app.Name,
                ["description"] = app.Description,
                ["thumbnail"] = app.Thumbnail,
                ["owner"] = app.Owner.ToJson(),
                ["published"] = app.Published,
                ["publishTime"] = app.PublishTime ?? NoDate,
                ["stream"] = app.Stream?.ToJson(),
                ["fileSize"] = app.FileSize,
                ["lastReloadTime"] = app.LastReloadTime ?? NoDate,
                ["createdDate"] = app.CreatedDate,
                ["modifiedDate"] = app.ModifiedDate,
                ["lastDataDistribution"] = NoDate,
                ["tags"] = app.Tags.DeepClone(),
                ["customProperties"] = app.CustomProperties.DeepClone()
            };
        }
    }
}
