// Part of the stand-in for Qlik Cloud: the apps under /api/v1/apps (list, one, create, copy,
// space, publish, owner, delete, media files): the apps of QlikState, the same the engine opens.

using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public static partial class Routes
    {
        /// <summary>
        /// An app's attributes, as the cloud gives them.
        /// </summary>
        internal static JObject CloudAppAttributes(QlikApp app)
        {
            return new JObject
            {
                ["_resourcetype"] = "app",
                ["id"] = app.Id,
                ["name"] = app.Name,
                ["description"] = app.Description,
                ["thumbnail"] = app.Thumbnail,
                ["owner"] = app.Owner?.Name,
                ["ownerId"] = app.Owner?.Id,
                ["spaceId"] = app.SpaceId,
                ["originAppId"] = app.OriginAppId,
                ["published"] = app.PublishTime != null,
                ["publishTime"] = app.PublishTime,
                ["createdDate"] = app.CreatedDate,
                ["modifiedDate"] = app.ModifiedDate,
                ["lastReloadTime"] = app.LastReloadTime
            };
        }

        private static IResult CloudAppAnswer(QlikApp app, int status = 200)
        {
            return Program.Json(new JObject { ["attributes"] = CloudAppAttributes(app) }, status);
        }

        /// <summary>
        /// A new app of owner's holding a copy of source's content.
        /// </summary>
        private static QlikApp CloudCopy(QlikState state, QlikApp source, string name, QlikUser owner, string spaceId)
        {
            var app = source.Copy(name ?? source.Name, owner);
            app.SpaceId = spaceId;
            state.Apps.Add(app);
            return app;
        }

        public static void CloudApps(IEndpointRouteBuilder app)
        {
            var apps = CloudApi(app).MapGroup("/apps");

            apps.MapGet("", (HttpContext context, QlikState state) =>
            {
                lock (state)
                {
                    return CloudPage(context, state.Apps.Select(x => new JObject { ["attributes"] = CloudAppAttributes(x) }));
                }
            });
            apps.MapGet("/{id}", (string id, QlikState state) =>
            {
                lock (state)
                {
                    var found = state.App(id);
                    return found == null ? CloudError(404, "App not found") : CloudAppAnswer(found);
                }
            });
            // A new app of the caller's, in the space given or the personal one, with a main script section.
            apps.MapPost("", async (HttpContext context, QlikState state) =>
            {
                var attributes = (await Program.Body(context))["attributes"];
                var name = (string)attributes?["name"];
                if (string.IsNullOrWhiteSpace(name))
                {
                    return CloudError(400, "An app needs a name");
                }
                lock (state)
                {
                    var created = new QlikApp { Name = name, Owner = SignIn.Caller(context), SpaceId = (string)attributes["spaceId"], Script = "///$tab Main\r\n" };
                    created.Properties["qTitle"] = name;
                    state.Apps.Add(created);
                    return CloudAppAnswer(created, 201);
                }
            });
            apps.MapPost("/{id}/copy", async (string id, HttpContext context, QlikState state) =>
            {
                var attributes = context.Request.ContentLength > 0 ? (await Program.Body(context))["attributes"] : null;
                lock (state)
                {
                    var source = state.App(id);
                    return source == null ? CloudError(404, "App not found") : CloudAppAnswer(CloudCopy(state, source, (string)attributes?["name"], SignIn.Caller(context), (string)attributes?["spaceId"]), 201);
                }
            });
            apps.MapPut("/{id}/space", async (string id, HttpContext context, QlikState state) =>
            {
                var spaceId = (string)(await Program.Body(context))["spaceId"];
                lock (state)
                {
                    var found = state.App(id);
                    var space = state.Spaces.FirstOrDefault(x => x.Id == spaceId);
                    if (found == null || space == null)
                    {
                        return CloudError(404, found == null ? "App not found" : "Space not found");
                    }
                    if (space.Type == "managed")
                    {
                        return CloudError(400, "Apps come to a managed space by publishing");
                    }
                    found.SpaceId = spaceId;
                    return CloudAppAnswer(found);
                }
            });
            apps.MapPut("/{id}/owner", async (string id, HttpContext context, QlikState state) =>
            {
                var ownerId = (string)(await Program.Body(context))["ownerId"];
                lock (state)
                {
                    var found = state.App(id);
                    var owner = state.Users.FirstOrDefault(x => x.Id == ownerId);
                    if (found == null || owner == null)
                    {
                        return CloudError(404, found == null ? "App not found" : "User not found");
                    }
                    found.Owner = owner;
                    return CloudAppAnswer(found);
                }
            });
            // Publishes a copy of the app to a managed space: a new app there.
            apps.MapPost("/{id}/publish", async (string id, HttpContext context, QlikState state) =>
            {
                var body = await Program.Body(context);
                lock (state)
                {
                    var source = state.App(id);
                    var space = state.Spaces.FirstOrDefault(x => x.Id == (string)body["spaceId"]);
                    if (source == null || space?.Type != "managed")
                    {
                        return source == null ? CloudError(404, "App not found") : CloudError(400, "Apps are published to a managed space");
                    }
                    var published = CloudCopy(state, source, (string)body.SelectToken("attributes.name"), SignIn.Caller(context), space.Id);
                    published.OriginAppId = source.Id;
                    published.PublishTime = DateTime.UtcNow;
                    return CloudAppAnswer(published, 201);
                }
            });
            // Publishes the app over a published app, targetId: it gets the app's content.
            apps.MapPut("/{id}/publish", async (string id, HttpContext context, QlikState state) =>
            {
                var body = await Program.Body(context);
                lock (state)
                {
                    var source = state.App(id);
                    var target = state.App((string)body["targetId"]);
                    if (source == null || target?.PublishTime == null)
                    {
                        return CloudError(404, source == null ? "App not found" : "Published app not found");
                    }
                    if ((bool?)body["checkOriginAppId"] != false && target.OriginAppId != source.Id)
                    {
                        return CloudError(400, "The published app comes from another app");
                    }
                    target.Name = (string)body.SelectToken("attributes.name") ?? target.Name;
                    target.Replace(source);
                    target.PublishTime = DateTime.UtcNow;
                    return CloudAppAnswer(target);
                }
            });
            apps.MapDelete("/{id}", (string id, QlikState state) =>
            {
                lock (state)
                {
                    return state.Apps.RemoveAll(x => x.Id == id) == 0 ? CloudError(404, "App not found") : Results.NoContent();
                }
            });

            apps.MapGet("/{id}/media/files/{**path}", (string id, string path, QlikState state) =>
            {
                lock (state)
                {
                    var found = state.App(id);
                    return found?.Content.TryGetValue(path, out var file) == true
                        ? Results.Bytes(file, path.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) ? "image/jpeg" : "application/octet-stream")
                        : CloudError(404, "File not found");
                }
            });
            apps.MapPut("/{id}/media/files/{**path}", async (string id, string path, HttpContext context, QlikState state) =>
            {
                var file = new MemoryStream();
                await context.Request.Body.CopyToAsync(file);
                lock (state)
                {
                    var found = state.App(id);
                    if (found == null)
                    {
                        return CloudError(404, "App not found");
                    }
                    found.Content[path] = file.ToArray();
                    return Program.Json(new JObject { ["path"] = path }, 201);
                }
            });
            apps.MapDelete("/{id}/media/files/{**path}", (string id, string path, QlikState state) =>
            {
                lock (state)
                {
                    return state.App(id)?.Content.Remove(path) == true ? Results.NoContent() : CloudError(404, "File not found");
                }
            });
        }
    }
}
