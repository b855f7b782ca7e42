// Part of the stand-in for Qlik Sense Enterprise: the engine's methods on what an app holds:
// generic objects with their children, dimensions, measures, bookmarks, variables and session
// objects. A call on one of them names it by objectId. A layout is the properties with qMeta
// (qMetaDef with published and approved), each q...ListDef evaluated to its list of the app's own
// objects of the def's qType, a qSelectionObjectDef to the current selections, and a bookmark's
// qBookmark (the selections and soft patches it keeps).

using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public static partial class Engine
    {
        // Variables that set how numbers and dates read: a variable list leaves out those that a
        // script made.
        private static readonly string[] Reserved = { "ThousandSep", "DecimalSep", "MoneyThousandSep", "MoneyDecimalSep", "MoneyFormat", "TimeFormat", "DateFormat", "TimestampFormat", "MonthNames", "DayNames" };

        /// <summary>
        /// The app's object with this id (of kind, when one is given); an engine error when there
        /// is none.
        /// </summary>
        private static QlikObject Find(EngineCall call, string id, string kind = null)
        {
            return call.App.Objects.FirstOrDefault(x => x.Id == id && (kind == null || x.Kind == kind))
                ?? throw new EngineException(2, $"Object not found: {id}");
        }

        /// <summary>
        /// The object the call names by objectId: a session object or one of the app's.
        /// </summary>
        private static QlikObject Target(EngineCall call)
        {
            return call.App.SessionObjects.TryGetValue(call.ObjectId ?? "", out var sessionObject) ? sessionObject : Find(call, call.ObjectId);
        }

        private static JObject Info(QlikObject item) => new JObject { ["qId"] = item.Id, ["qType"] = item.Type };

        private static JObject Handle(QlikObject item) => new JObject { ["qInfo"] = Info(item) };

        private static JObject Prop(EngineCall call) => (JObject)(call.Params["qProp"] as JObject ?? new JObject()).DeepClone();

        /// <summary>
        /// Adds an object of kind made from properties; an id is made when qInfo has none. Ids are
        /// unique in the app, and so are variable names.
        /// </summary>
        private static QlikObject Add(EngineCall call, string kind, JObject properties, string parentId = null)
        {
            if (properties["qInfo"] is not JObject info)
            {
                properties["qInfo"] = info = new JObject();
            }
            if (string.IsNullOrEmpty((string)info["qId"]))
            {
                info["qId"] = Guid.NewGuid().ToString("N").Substring(0, 8);
            }
            if (call.App.Objects.Any(x => x.Id == (string)info["qId"]) || (kind == "variable" && Variable(call.App, (string)properties["qName"]) != null))
            {
                throw new EngineException(4, $"Duplicate: {info["qId"]} {properties["qName"]}".TrimEnd());
            }
            var item = new QlikObject { Kind = kind, Properties = properties, ParentId = parentId };
            call.App.Objects.Add(item);
            return item;
        }

        internal static QlikObject Variable(QlikApp app, string name)
        {
            return app.Objects.FirstOrDefault(x => x.Kind == "variable" && string.Equals((string)x.Properties["qName"], name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Removes the object of kind with the call's qId and its children.
        /// </summary>
        private static JToken Destroy(EngineCall call, string kind)
        {
            var item = call.App.Objects.FirstOrDefault(x => x.Id == (string)call.Params["qId"] && x.Kind == kind);
            if (item != null)
            {
                Remove(call.App, item);
            }
            return new JObject { ["qSuccess"] = item != null };
        }

        private static void Remove(QlikApp app, QlikObject item)
        {
            foreach (var child in app.Objects.Where(x => x.ParentId == item.Id).ToList())
            {
                Remove(app, child);
            }
            app.Objects.Remove(item);
        }

        public static JToken GetAllInfos(EngineCall call) => new JObject { ["qInfos"] = new JArray(call.App.Objects.Select(Info)) };

        public static JToken GetObject(EngineCall call) => Handle(Find(call, (string)call.Params["qId"], "object"));
        public static JToken CreateObject(EngineCall call) => Handle(Add(call, "object", Prop(call)));
        public static JToken DestroyObject(EngineCall call) => Destroy(call, "object");
        public static JToken GetDimension(EngineCall call) => Handle(Find(call, (string)call.Params["qId"], "dimension"));
        public static JToken CreateDimension(EngineCall call) => Handle(Add(call, "dimension", Prop(call)));
        public static JToken DestroyDimension(EngineCall call) => Destroy(call, "dimension");
        public static JToken GetMeasure(EngineCall call) => Handle(Find(call, (string)call.Params["qId"], "measure"));
        public static JToken CreateMeasure(EngineCall call) => Handle(Add(call, "measure", Prop(call)));
        public static JToken DestroyMeasure(EngineCall call) => Destroy(call, "measure");
        public static JToken GetBookmark(EngineCall call) => Handle(Find(call, (string)call.Params["qId"], "bookmark"));
        public static JToken DestroyBookmark(EngineCall call) => Destroy(call, "bookmark");
        public static JToken DestroyVariableById(EngineCall call) => Destroy(call, "variable");

        /// <summary>
        /// A bookmark of the current selections.
        /// </summary>
        public static JToken CreateBookmark(EngineCall call) => Bookmark(call, false);

        /// <summary>
        /// A bookmark of the current selections and of the soft patches of the app's objects.
        /// </summary>
        public static JToken CreateBookmarkEx(EngineCall call) => Bookmark(call, true);

        private static JToken Bookmark(EngineCall call, bool patches)
        {
            var item = Add(call, "bookmark", Prop(call));
            var fields = Data(call).Where(x => x.Selected.Any()).Select(x => new JObject
            {
                ["qDef"] = new JObject { ["qName"] = x.Name },
                ["qSelectInfo"] = new JObject { ["qTextSearch"] = x.Search },
                ["qValues"] = new JArray(x.Selected.Select(FieldValue)),
                ["qOneAndOnlyOne"] = x.OneAndOnlyOne
            });
            item.Bookmark = new JObject
            {
                ["qStateData"] = new JArray(new JObject { ["qStateName"] = "$", ["qFieldItems"] = new JArray(fields) }),
                ["qPatches"] = new JArray(patches ? call.App.Objects.Where(x => x.ParentId == null).Select(x => SoftPatches(call.App, x)).Where(x => x != null) : Array.Empty<JObject>())
            };
            return Handle(item);
        }

        /// <summary>
        /// The soft patches of the object and its children (NxPatches); null when there are none.
        /// </summary>
        private static JObject SoftPatches(QlikApp app, QlikObject item)
        {
            var children = app.Objects.Where(x => x.ParentId == item.Id).Select(x => SoftPatches(app, x)).Where(x => x != null).ToArray();
            return item.SoftPatches.Any() || children.Any()
                ? new JObject { ["qInfo"] = Info(item), ["qPatches"] = new JArray(item.SoftPatches.Values), ["qChildren"] = new JArray(children) }
                : null;
        }

        public static JToken CreateVariableEx(EngineCall call)
        {
            var properties = Prop(call);
            properties["qInfo"] = new JObject { ["qId"] = properties.SelectToken("qInfo.qId"), ["qType"] = "variable" };
            return Handle(Add(call, "variable", properties));
        }

        /// <summary>
        /// A session object of the app's (not among its objects, not saved); one with the same
        /// id replaces it.
        /// </summary>
        public static JToken CreateSessionObject(EngineCall call)
        {
            var item = new QlikObject { Kind = "object", Properties = Prop(call) };
            call.App.SessionObjects[item.Id ?? ""] = item;
            return Handle(item);
        }

        public static JToken GetProperties(EngineCall call) => new JObject { ["qProp"] = Target(call).Properties.DeepClone() };

        public static JToken GetLayout(EngineCall call)
        {
            var item = Target(call);
            var layout = (JObject)item.Properties.DeepClone();
            layout["qMeta"] = Meta(item);
            layout.Remove("qMetaDef");
            foreach (var def in layout.Properties().Where(x => x.Name.EndsWith("ListDef")).ToList())
            {
                def.Remove();
                var type = (string)def.Value["qType"];
                var items = call.App.Objects.Where(x => x.Type == type && x.ParentId == null && !(x.ScriptCreated && Reserved.Contains((string)x.Properties["qName"])));
                layout[def.Name.Substring(0, def.Name.Length - "Def".Length)] = new JObject { ["qItems"] = new JArray(items.Select(ListItem)) };
            }
            if (layout.Remove("qSelectionObjectDef"))
            {
                layout["qSelectionObject"] = new JObject { ["qSelections"] = new JArray(Data(call).Where(x => x.Selected.Any()).Select(Selection)) };
            }
            if (item.Kind == "bookmark")
            {
                layout["qBookmark"] = item.Bookmark.DeepClone();
            }
            return new JObject { ["qLayout"] = layout };
        }

        private static JObject Meta(QlikObject item)
        {
            var meta = (JObject)(item.Properties["qMetaDef"] as JObject ?? new JObject()).DeepClone();
            meta["published"] = item.Published;
            meta["approved"] = item.Approved;
            return meta;
        }

        private static JObject ListItem(QlikObject item)
        {
            var entry = new JObject { ["qInfo"] = Info(item), ["qMeta"] = Meta(item), ["qData"] = new JObject() };
            if (item.Kind == "variable")
            {
                entry["qName"] = item.Properties["qName"];
                entry["qDefinition"] = item.Properties["qDefinition"];
                entry["qDescription"] = item.Properties["qComment"];
                entry["qIsScriptCreated"] = item.ScriptCreated;
            }
            return entry;
        }

        public static JToken GetChildInfos(EngineCall call)
        {
            var item = Target(call);
            return new JObject { ["qInfos"] = new JArray(call.App.Objects.Where(x => x.ParentId == item.Id).Select(Info)) };
        }

        public static JToken GetChild(EngineCall call)
        {
            var item = Target(call);
            return Handle(call.App.Objects.FirstOrDefault(x => x.ParentId == item.Id && x.Id == (string)call.Params["qId"])
                ?? throw new EngineException(2, $"Child not found: {call.Params["qId"]}"));
        }

        public static JToken CreateChild(EngineCall call) => Handle(Add(call, "object", Prop(call), Target(call).Id));

        /// <summary>
        /// Applies JSON patches (qOp add, replace or remove; qPath a path of property names and
        /// array indices; qValue the value as JSON text) to the properties, or with qSoftPatch
        /// keeps them as the object's soft patches, which a bookmark made with them keeps. A path
        /// whose parent the properties don't hold is not found.
        /// </summary>
        public static JToken ApplyPatches(EngineCall call)
        {
            var item = Target(call);
            foreach (JObject patch in call.Params["qPatches"] ?? new JArray())
            {
                var path = (string)patch["qPath"] ?? "";
                if ((bool?)call.Params["qSoftPatch"] == true)
                {
                    item.SoftPatches[path] = (JObject)patch.DeepClone();
                    continue;
                }
                var names = path.Trim('/').Split('/');
                JToken parent = item.Properties;
                foreach (var name in names.SkipLast(1))
                {
                    parent = parent is JArray array ? array.ElementAtOrDefault(int.TryParse(name, out var i) ? i : -1) : (parent as JObject)?[name];
                }
                var last = names.Last();
                var value = (string)patch["qOp"] == "remove" ? null : JToken.Parse((string)patch["qValue"] ?? "null");
                if (parent is JArray list)
                {
                    var index = last == "-" ? list.Count : int.Parse(last);
                    if (value == null)
                    {
                        list.RemoveAt(index);
                    }
                    else if ((string)patch["qOp"] == "add")
                    {
                        list.Insert(index, value);
                    }
                    else
                    {
                        list[index] = value;
                    }
                }
                else if (parent is JObject parentObject)
                {
                    if (value == null)
                    {
                        parentObject.Remove(last);
                    }
                    else
                    {
                        parentObject[last] = value;
                    }
                }
                else
                {
                    throw new EngineException(2, $"Path not found: {path}");
                }
            }
            return new JObject();
        }

        /// <summary>
        /// Embeds the snapshot qId in the object: its properties refer to it.
        /// </summary>
        public static JToken EmbedSnapshotObject(EngineCall call)
        {
            var snapshot = Find(call, (string)call.Params["qId"], "bookmark");
            Target(call).Properties["qEmbeddedSnapshotRef"] = new JObject { ["qId"] = snapshot.Id };
            return new JObject();
        }

        public static JToken UnPublish(EngineCall call)
        {
            Target(call).Published = false;
            return new JObject();
        }
    }
}
