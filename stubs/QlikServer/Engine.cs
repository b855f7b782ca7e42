// Part of the stand-in for Qlik Sense Enterprise: the engine (the Qlik Associative Engine's API).
// One route takes every call as JSON: {"method": the engine API's method name, "appId", "objectId",
// "params": {...}} and answers {"result": ...} or {"error": {"code", "message"}}. The route is
// /engine under the location's address, also behind a virtual proxy prefix: /{proxy}/engine.

using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    /// <summary>
    /// One engine call: who makes it, on which app and object, with which parameters.
    /// </summary>
    public class EngineCall
    {
        public QlikState State { get; set; }
        public QlikUser User { get; set; }
        public string AppId { get; set; }
        public string ObjectId { get; set; }
        public JObject Params { get; set; }
        /// <summary>
        /// A call of the API key's user (SignIn.ApiKey): Qlik Cloud's engine.
        /// </summary>
        public bool Cloud => User.UserDirectory == SignIn.Cloud;

        /// <summary>
        /// The app the call names; an engine error when there is none.
        /// </summary>
        public QlikApp App => State.App(AppId) ?? throw new EngineException(1003, $"App not found: {AppId}");
    }

    /// <summary>
    /// An error the engine answers with.
    /// </summary>
    public class EngineException : Exception
    {
        public EngineException(int code, string message) : base(message)
        {
            Code = code;
        }

        public int Code { get; }
    }

    /// <summary>
    /// The engine's methods: each is `public static JToken MethodName(EngineCall call)` under the
    /// engine API's name, and runs with the state locked. Later methods go in files of their own.
    /// </summary>
    public static partial class Engine
    {
        /// <summary>
        /// Runs the call of a signed-in caller; any error of the method is answered as an engine
        /// error.
        /// </summary>
        internal static async Task<IResult> Handle(HttpContext context, QlikState state)
        {
            var body = await Program.Body(context);
            var call = new EngineCall
            {
                State = state,
                User = SignIn.Caller(context),
                AppId = (string)body["appId"],
                ObjectId = (string)body["objectId"],
                Params = body["params"] as JObject ?? new JObject()
            };
            var name = (string)body["method"] ?? "";
            var method = typeof(Engine).GetMethod(name, BindingFlags.Public | BindingFlags.Static, new[] { typeof(EngineCall) });
            try
            {
                if (method == null || method.ReturnType != typeof(JToken))
                {
                    throw new EngineException(-32601, $"Method not found: {name}");
                }
                var run = method.CreateDelegate<Func<EngineCall, JToken>>();
                lock (state)
                {
                    return Program.Json(new JObject { ["result"] = run(call) });
                }
            }
            catch (Exception e)
            {
                return Program.Json(new JObject { ["error"] = new JObject { ["code"] = (e as EngineException)?.Code ?? -32603, ["message"] = e.Message } });
            }
        }

        /// <summary>
        /// An app as the engine's doc list gives it.
        /// </summary>
        internal static JObject DocListEntry(QlikApp app)
        {
            var meta = new JObject
            {
                ["createdDate"] = app.CreatedDate,
                ["modifiedDate"] = app.ModifiedDate,
                ["published"] = app.Published,
                ["publishTime"] = app.PublishTime,
                ["description"] = app.Description,
                ["resourceId"] = app.Id
            };
            if (app.Stream != null)
            {
                meta["stream"] = app.Stream.ToJson();
            }
            return new JObject
            {
                ["qDocName"] = app.Name,
                ["qDocId"] = app.Id,
                ["qTitle"] = app.Name,
                ["qFileSize"] = app.FileSize,
                ["qLastReloadTime"] = app.LastReloadTime,
                ["qThumbnail"] = new JObject { ["qUrl"] = app.Thumbnail },
                ["qMeta"] = meta
            };
        }

        public static JToken EngineVersion(EngineCall call)
        {
            return new JObject { ["qComponentVersion"] = typeof(Engine).Assembly.GetName().Version.ToString() };
        }

        public static JToken GetDocList(EngineCall call)
        {
            return new JArray(call.State.Apps.Select(DocListEntry));
        }

        /// <summary>
        /// A new app of the caller's, not published, with a main script section.
        /// </summary>
        public static JToken CreateApp(EngineCall call)
        {
            var name = (string)call.Params["qAppName"];
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new EngineException(1006, "Application could not be created: no name");
            }
            var app = new QlikApp { Name = name, Owner = call.User, Script = "///$tab Main\r\n" };
            app.Properties["qTitle"] = name;
            call.State.Apps.Add(app);
            return new JObject { ["qSuccess"] = true, ["qAppId"] = app.Id };
        }

        /// <summary>
        /// Opens the app, with qNoData without its data; answers its doc list entry.
        /// </summary>
        public static JToken OpenDoc(EngineCall call)
        {
            if ((bool?)call.Params["qNoData"] == true)
            {
                call.State.NoDataSessions.Add(call.User.Id + " " + call.App.Id);
            }
            else
            {
                call.State.NoDataSessions.Remove(call.User.Id + " " + call.App.Id);
            }
            return DocListEntry(call.App);
        }

        public static JToken GetStreamList(EngineCall call)
        {
            return new JObject { ["qStreamList"] = new JArray(call.State.Streams.Select(x => new JObject { ["qName"] = x.Name, ["qId"] = x.Id })) };
        }

        /// <summary>
        /// Publishes the app to the stream qStreamId, under the name qName when one is given; its
        /// objects become published and approved. With an objectId, publishes that object of a
        /// published app (in a stream, or in the cloud's managed space).
        /// </summary>
        public static JToken Publish(EngineCall call)
        {
            if (call.ObjectId != null)
            {
                if (!call.App.Published && call.App.PublishTime == null)
                {
                    throw new EngineException(9002, "Objects are published in published apps only");
                }
                Target(call).Published = true;
                return new JObject();
            }
            var app = call.App;
            var stream = call.State.Streams.FirstOrDefault(x => x.Id == (string)call.Params["qStreamId"])
                ?? throw new EngineException(2, $"Stream not found: {call.Params["qStreamId"]}");
            if (app.Published)
            {
                throw new EngineException(9001, "The app is published already");
            }
            app.Stream = stream;
            foreach (var item in app.Objects)
            {
                item.Published = item.Approved = true;
            }
            app.PublishTime = app.ModifiedDate = DateTime.UtcNow;
            if (!string.IsNullOrEmpty((string)call.Params["qName"]))
            {
                app.Name = (string)call.Params["qName"];
            }
            return new JObject();
        }
    }
}
