// Part of the stand-in for the Qlik Sense Repository Service: its entities /qrs/tag,
// /qrs/custompropertydefinition, /qrs/dataconnection, /qrs/reloadtask and /qrs/extension (list,
// full list, create, update, delete), and the tags and custom property values of these and of
// apps. Names are unique per kind. A record refers to tags as [{id}] and to custom property
// values as [{value, definition: {id}}]: the tags must exist, the definition must exist, name the
// record's object type and, when it has choice values, hold the value. A reload task refers to its
// app as {id}: the app must exist, and the task gives it with its name and stream.

using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public partial class QlikState
    {
        /// <summary>
        /// The records of each kind but extensions (QlikState.Extensions), by the kind's path.
        /// </summary>
        public Dictionary<string, List<JObject>> Entities { get; } = new[] { "tag", "custompropertydefinition", "dataconnection", "reloadtask" }
            .ToDictionary(x => x, x => new List<JObject>());

        public List<JObject> Records(string kind) => kind == "extension" ? Extensions.Select(x => x.Record).ToList() : Entities[kind];
    }

    public partial class QlikApp
    {
        /// <summary>
        /// The app's tags and custom property values, as the Repository Service gives them.
        /// </summary>
        public JArray Tags { get; set; } = new JArray();
        public JArray CustomProperties { get; set; } = new JArray();
    }

    public static partial class Qrs
    {
        // The object type that custom property definitions name, of each kind.
        private static readonly Dictionary<string, string> ObjectTypes = new Dictionary<string, string>
        {
            ["tag"] = "Tag", ["custompropertydefinition"] = "CustomPropertyDefinition", ["dataconnection"] = "DataConnection",
            ["reloadtask"] = "ReloadTask", ["extension"] = "Extension", ["app"] = "App"
        };

        public static void Entities(IEndpointRouteBuilder qrs)
        {
            foreach (var kind in ObjectTypes.Keys.Where(x => x != "app"))
            {
                Delegate list = (HttpContext context, QlikState state) =>
                {
                    lock (state)
                    {
                        return Program.Json(new JArray(Filter(state.Records(kind).Select(x => Give(state, x)), context)));
                    }
                };
                qrs.MapGet("/" + kind, list);
                qrs.MapGet($"/{kind}/full", list);
                qrs.MapPut($"/{kind}/{{id}}", async (string id, HttpContext context, QlikState state) =>
                {
                    var body = await Program.Body(context);
                    lock (state)
                    {
                        var record = state.Records(kind).FirstOrDefault(x => (string)x["id"] == id);
                        if (record == null)
                        {
                            return NotFound(ObjectTypes[kind]);
                        }
                        var refused = Refuse(state, kind, body, id);
                        if (refused != null)
                        {
                            return refused;
                        }
                        Take(record, body);
                        return Program.Json(Give(state, record));
                    }
                });
                qrs.MapDelete($"/{kind}/{{id}}", (string id, QlikState state) =>
                {
                    lock (state)
                    {
                        var removed = kind == "extension" ? state.Extensions.RemoveAll(x => x.Id == id) : state.Entities[kind].RemoveAll(x => (string)x["id"] == id);
                        return removed == 0 ? NotFound(ObjectTypes[kind]) : Results.NoContent();
                    }
                });
                if (kind == "extension")
                {
                    // Extensions come as zip files (Extensions.cs).
                    continue;
                }
                qrs.MapPost("/" + kind, async (HttpContext context, QlikState state) =>
                {
                    var body = await Program.Body(context);
                    lock (state)
                    {
                        var refused = Refuse(state, kind, body, null);
                        if (refused != null)
                        {
                            return refused;
                        }
                        var record = New(body);
                        if (kind == "dataconnection")
                        {
                            record["owner"] = body["owner"] ?? SignIn.Caller(context).ToJson();
                        }
                        if (kind == "reloadtask")
                        {
                            record["operational"] = Operational();
                        }
                        state.Entities[kind].Add(record);
                        return Program.Json(Give(state, record), 201);
                    }
                });
            }
        }

        /// <summary>
        /// A new record of the body, with an id and the references it may leave out.
        /// </summary>
        internal static JObject New(JObject body)
        {
            return Take(new JObject { ["id"] = Guid.NewGuid().ToString(), ["tags"] = new JArray(), ["customProperties"] = new JArray(), ["privileges"] = null, ["createdDate"] = DateTime.UtcNow }, body);
        }

        /// <summary>
        /// Takes what the body gives into the record, but its id and run results.
        /// </summary>
        private static JObject Take(JObject record, JObject body)
        {
            foreach (var property in body.Properties().Where(x => x.Name != "id" && x.Name != "operational"))
            {
                record[property.Name] = property.Value;
            }
            record["modifiedDate"] = DateTime.UtcNow;
            return record;
        }

        /// <summary>
        /// A run's result: its status (the task run states, 0 never started ... 7 finished, 8
        /// failed) and times.
        /// </summary>
        internal static JObject Execution(int status, DateTime start)
        {
            return new JObject
            {
                ["id"] = Guid.NewGuid().ToString(), ["status"] = status, ["startTime"] = start, ["stopTime"] = NoDate, ["duration"] = 0,
                ["scriptLogAvailable"] = false, ["fileReferenceID"] = Guid.Empty.ToString(), ["details"] = new JArray()
            };
        }

        /// <summary>
        /// Refuses a record of kind (id: the one it replaces) that names another's name, or refers
        /// to what can't be referred to; else puts the tags' names and the definitions' names into
        /// its references and gives null.
        /// </summary>
        internal static IResult Refuse(QlikState state, string kind, JObject body, string id)
        {
            var name = (string)body["name"];
            if (name != null && kind != "app" && state.Records(kind).Any(x => (string)x["id"] != id && string.Equals((string)x["name"], name, StringComparison.OrdinalIgnoreCase)))
            {
                return Results.Text($"A {ObjectTypes[kind]} named {name} exists.", statusCode: 409);
            }
            if (id == null && string.IsNullOrWhiteSpace(name))
            {
                return Results.Text($"A {ObjectTypes[kind]} needs a name.", statusCode: 400);
            }
            if (body["app"] is JObject app && state.App((string)app["id"]) == null)
            {
                return Results.Text("The task's app does not exist.", statusCode: 400);
            }
            foreach (var tag in body["tags"] ?? new JArray())
            {
                var known = state.Entities["tag"].FirstOrDefault(x => (string)x["id"] == (string)tag["id"]);
                if (known == null)
                {
                    return Results.Text($"No tag has the id {tag["id"]}.", statusCode: 400);
                }
                tag["name"] = known["name"];
            }
            foreach (var value in body["customProperties"] ?? new JArray())
            {
                var definition = state.Entities["custompropertydefinition"].FirstOrDefault(x => (string)x["id"] == (string)value.SelectToken("definition.id"));
                if (definition?["objectTypes"]?.Any(x => (string)x == ObjectTypes[kind]) != true
                    || (definition["choiceValues"]?.Any() == true && !definition["choiceValues"].Any(x => (string)x == (string)value["value"])))
                {
                    return Results.Text($"The custom property value {value} is not one of a definition for {ObjectTypes[kind]}.", statusCode: 400);
                }
                value["id"] ??= Guid.NewGuid().ToString();
                value["definition"] = new JObject { ["id"] = definition["id"], ["name"] = definition["name"], ["valueType"] = definition["valueType"] };
            }
            return null;
        }

        /// <summary>
        /// The record as the service gives it: a reload task's app with its name and stream.
        /// </summary>
        private static JObject Give(QlikState state, JObject record)
        {
            var app = state.App((string)record.SelectToken("app.id"));
            if (app == null)
            {
                return record;
            }
            var given = (JObject)record.DeepClone();
            given["app"] = new JObject { ["id"] = app.Id, ["name"] = app.Name, ["published"] = app.Published, ["stream"] = app.Stream?.ToJson() };
            return given;
        }
    }
}
