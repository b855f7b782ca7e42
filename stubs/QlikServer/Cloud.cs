// Part of the stand-in for Qlik Cloud: its REST API under /api/v1 (users, spaces, items, reloads,
// data connections, extensions; the apps in CloudApps.cs), for callers signed in with the API key
// (SignIn.ApiKey.cs). Lists answer a page {"data": [...], "links": {"self", "next"}}; the next
// page is at links.next.href.

using System;
using System.Collections.Generic;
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
        /// Items on a page when the query names no limit: few, so that lists run over pages.
        /// </summary>
        public const int CloudPageSize = 3;

        /// <summary>
        /// The group of the cloud's routes under /api/v1, refusing callers not signed in.
        /// </summary>
        internal static RouteGroupBuilder CloudApi(IEndpointRouteBuilder app)
        {
            return app.MapGroup("/api/v1").AddEndpointFilter(async (invocation, next) =>
                SignIn.Caller(invocation.HttpContext) == null ? CloudError(401, "Unauthorized") : await next(invocation));
        }

        /// <summary>
        /// An error as the cloud answers it.
        /// </summary>
        internal static IResult CloudError(int status, string title)
        {
            return Program.Json(new JObject { ["errors"] = new JArray(new JObject { ["title"] = title, ["code"] = status.ToString(), ["status"] = status.ToString() }) }, status);
        }

        /// <summary>
        /// One page of items: limit of them (query value limit, else CloudPageSize) from the offset in
        /// the query value next, with the link to the next page while there are more.
        /// </summary>
        internal static IResult CloudPage(HttpContext context, IEnumerable<JObject> items)
        {
            var query = context.Request.Query;
            var limit = int.TryParse(query["limit"], out var l) && l > 0 ? l : CloudPageSize;
            var offset = int.TryParse(query["next"], out var n) ? n : 0;
            var all = items.ToList();
            var request = context.Request;
            JObject Link(int from) => new JObject { ["href"] = $"{request.Scheme}://{request.Host}{request.PathBase}{request.Path}?limit={limit}&next={from}" };
            var links = new JObject { ["self"] = Link(offset) };
            if (offset + limit < all.Count)
            {
                links["next"] = Link(offset + limit);
            }
            return Program.Json(new JObject { ["data"] = new JArray(all.Skip(offset).Take(limit)), ["links"] = links });
        }

        public static void CloudTenant(IEndpointRouteBuilder app)
        {
            var api = CloudApi(app);

            // The caller: a redirect whose address ends with the user's id.
            api.MapGet("/users/me", (HttpContext context) => Results.Redirect("/api/v1/users/" + SignIn.Caller(context).Id));
            api.MapGet("/users", (HttpContext context, QlikState state) =>
            {
                lock (state)
                {
                    return CloudPage(context, state.Users.Select(x => x.ToJson()));
                }
            });

            api.MapGet("/spaces", (HttpContext context, QlikState state) =>
            {
                lock (state)
                {
                    return CloudPage(context, state.Spaces.Select(x => x.ToJson()));
                }
            });
            api.MapGet("/spaces/{id}", (string id, QlikState state) =>
            {
                lock (state)
                {
                    var space = state.Spaces.FirstOrDefault(x => x.Id == id);
                    return space == null ? CloudError(404, "Space not found") : Program.Json(space.ToJson());
                }
            });
            api.MapPost("/spaces", async (HttpContext context, QlikState state) =>
            {
                var body = await Program.Body(context);
                var type = (string)body["type"];
                if (string.IsNullOrWhiteSpace((string)body["name"]) || !new[] { "shared", "managed", "data" }.Contains(type))
                {
                    return CloudError(400, "A space needs a name and a type: shared, managed or data");
                }
                lock (state)
                {
                    var space = new CloudSpace { Name = (string)body["name"], Type = type, Description = (string)body["description"], Owner = SignIn.Caller(context) };
                    state.Spaces.Add(space);
                    return Program.Json(space.ToJson(), 201);
                }
            });

            // The apps, as items of the hub.
            api.MapGet("/items", (HttpContext context, QlikState state) =>
            {
                lock (state)
                {
                    return CloudPage(context, state.Apps.Select(app => new JObject
                    {
                        ["id"] = app.Id,
                        ["name"] = app.Name,
                        ["resourceType"] = "app",
                        ["resourceId"] = app.Id,
                        ["resourceAttributes"] = CloudAppAttributes(app),
                        ["resourceSize"] = new JObject { ["appFile"] = app.FileSize, ["appMemory"] = 0 },
                        ["ownerId"] = app.Owner?.Id,
                        ["spaceId"] = app.SpaceId,
                        ["createdAt"] = app.CreatedDate,
                        ["updatedAt"] = app.ModifiedDate
                    }));
                }
            });

            // A reload runs the app's script by the stand-in's rule (QlikApp.Reload) and answers
            // how it ended: SUCCEEDED or FAILED.
            api.MapPost("/reloads", async (HttpContext context, QlikState state) =>
            {
                var body = await Program.Body(context);
                lock (state)
                {
                    var app = state.App((string)body["appId"]);
                    if (app == null)
                    {
                        return CloudError(404, "App not found");
                    }
                    var reload = new JObject { ["id"] = Guid.NewGuid().ToString(), ["appId"] = app.Id, ["partial"] = (bool?)body["partial"] ?? false, ["status"] = "SUCCEEDED", ["creationTime"] = DateTime.UtcNow };
                    try
                    {
                        app.Reload((bool)reload["partial"]);
                    }
                    catch (EngineException)
                    {
                        reload["status"] = "FAILED";
                    }
                    reload["endTime"] = DateTime.UtcNow;
                    return Program.Json(reload, 201);
                }
            });

            api.MapGet("/data-connections", (HttpContext context, QlikState state) =>
            {
                lock (state)
                {
                    return CloudPage(context, state.CloudDataConnections);
                }
            });
            api.MapGet("/data-connections/{id}", (string id, QlikState state) =>
            {
                lock (state)
                {
                    var connection = state.CloudDataConnections.FirstOrDefault(x => (string)x["id"] == id);
                    return connection == null ? CloudError(404, "Data connection not found") : Program.Json(connection);
                }
            });
            api.MapPost("/data-connections", async (HttpContext context, QlikState state) =>
            {
                var connection = await Program.Body(context);
                if (string.IsNullOrWhiteSpace((string)connection.GetValue("name", StringComparison.OrdinalIgnoreCase)))
                {
                    return CloudError(400, "A data connection needs a name");
                }
                connection["id"] = Guid.NewGuid().ToString();
                lock (state)
                {
                    state.CloudDataConnections.Add(connection);
                    return Program.Json(connection, 201);
                }
            });
            api.MapDelete("/data-connections/{id}", (string id, QlikState state) =>
            {
                lock (state)
                {
                    return state.CloudDataConnections.RemoveAll(x => (string)x["id"] == id) == 0 ? CloudError(404, "Data connection not found") : Results.NoContent();
                }
            });

            api.MapGet("/extensions", (HttpContext context, QlikState state) =>
            {
                lock (state)
                {
                    return CloudPage(context, state.CloudExtensions.Select(x => x.Record));
                }
            });
            api.MapGet("/extensions/{id}/file", (string id, QlikState state) =>
            {
                lock (state)
                {
                    var extension = state.CloudExtensions.FirstOrDefault(x => x.Id == id);
                    return extension == null ? CloudError(404, "Extension not found") : Results.Bytes(extension.File, "application/zip");
                }
            });
            // An extension comes as a zip file (Extension.FromZip); it is named after its .qext file.
            api.MapPost("/extensions", async (HttpContext context, QlikState state) =>
            {
                var file = new MemoryStream();
                await context.Request.Body.CopyToAsync(file);
                Extension extension;
                JObject properties;
                try
                {
                    extension = Extension.FromZip(file.ToArray(), out var qext);
                    properties = JObject.Parse(qext);
                }
                catch (Exception e) when (e is InvalidDataException || e is Newtonsoft.Json.JsonException)
                {
                    return CloudError(400, "An extension is a zip file with a .qext file");
                }
                var record = new JObject { ["id"] = extension.Id, ["name"] = extension.Name, ["qextFilename"] = extension.Name };
                foreach (var key in new[] { "type", "version", "author", "description" })
                {
                    record[key] = (string)properties[key];
                }
                record["createdAt"] = record["updatedAt"] = DateTime.UtcNow;
                lock (state)
                {
                    if (state.CloudExtensions.Any(x => x.Name == extension.Name))
                    {
                        return CloudError(409, "An extension of that name exists");
                    }
                    extension.Record = record;
                    state.CloudExtensions.Add(extension);
                    return Program.Json(record, 201);
                }
            });
        }
    }
}
