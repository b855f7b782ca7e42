// Part of the replacement of the Qlik .NET SDK: a stand-in written from the module's callers.
// The engine side: locations, apps and their objects. Engine calls go through Transport.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json.Linq;
using Qlik.Sense.Client;

namespace Qlik.Engine
{
    /// <summary>
    /// An error the engine answered to a call.
    /// </summary>
    public class MethodInvocationException : Exception
    {
        public MethodInvocationException(string message) : base(message)
        {
        }
    }

    public interface IAppIdentifier
    {
        string AppId { get; }
        string AppName { get; }
        NxMeta Meta { get; }
        double FileSize { get; }
        string LastReloadTime { get; }
    }

    public class AppIdentifier : IAppIdentifier
    {
        public string AppId { get; set; }
        public string AppName { get; set; }
        public NxMeta Meta { get; set; }
        public double FileSize { get; set; }
        public string LastReloadTime { get; set; }

        /// <summary>
        /// An app of the engine's doc list. The last reload time reads "MM/dd/yyyy HH:mm:ss" (UTC),
        /// as the callers parse it.
        /// </summary>
        internal static AppIdentifier FromDocListEntry(JToken entry)
        {
            return new AppIdentifier
            {
                AppId = (string)entry["qDocId"],
                AppName = (string)entry["qDocName"],
                Meta = entry["qMeta"]?.ToObject<NxMeta>() ?? new NxMeta(),
                FileSize = (double?)entry["qFileSize"] ?? 0,
                LastReloadTime = ReloadTime((string)entry["qLastReloadTime"])
            };
        }

        /// <summary>
        /// The engine's reload time (ISO 8601) as "MM/dd/yyyy HH:mm:ss" (UTC), as the callers parse
        /// it; null when there is none.
        /// </summary>
        internal static string ReloadTime(string engineTime)
        {
            return DateTime.TryParse(engineTime, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out var time)
                ? time.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture)
                : null;
        }
    }

    /// <summary>
    /// The engine session an app is open in; null as an argument asks for a new one.
    /// </summary>
    public class Session
    {
        public IAppIdentifier AppIdentifier { get; set; }
    }

    /// <summary>
    /// What an open app knows of its session.
    /// </summary>
    public class AppSession
    {
        public Session Session { get; set; }
    }

    /// <summary>
    /// A server with apps: on premises (Location) or in the cloud (QcsLocation).
    /// </summary>
    public interface ILocation : IDisposable
    {
        bool IsAlive();
        IEnumerable<IAppIdentifier> GetAppIdentifiers();
        bool HasAppWithId(string appId);
        IAppIdentifier AppWithId(string appId);
        IAppIdentifier CreateAppWithName(string name);
        IApp App(IAppIdentifier appIdentifier, Session session = null, bool noData = false);
        IApp App(string appId, Session session = null, bool noData = false);
        IHub Hub();
    }

    public interface IQcsLocation : ILocation
    {
    }

    public class Location : ILocation, Qlik.Sense.JsonRpc.ILocation
    {
        internal Location(Uri uri)
        {
            Uri = uri;
        }

        internal Uri Uri { get; }

        /// <summary>
        /// The engine's route: under the location's address and its virtual proxy path.
        /// </summary>
        internal Uri EngineUri => new Uri(Uri.ToString().TrimEnd('/') + (string.IsNullOrEmpty(VirtualProxyPath) ? "" : "/" + VirtualProxyPath.Trim('/')) + "/engine");

        /// <summary>
        /// The headers that sign the calls in, as the As... methods set them.
        /// </summary>
        internal IDictionary<string, string> SignInHeaders { get; } = new Dictionary<string, string>();

        /// <summary>
        /// A location for the server at uri; nothing is connected until the first call.
        /// </summary>
        public static ILocation FromUri(string uri)
        {
            return new Location(new Uri(uri));
        }

        public IDictionary<string, string> CustomUserHeaders { get; } = new Dictionary<string, string>();
        public string VirtualProxyPath { get; set; }
        /// <summary>
        /// "name=value" of the session: the one given, else the last one the server set.
        /// </summary>
        public string SessionCookie { get; internal set; }

        /// <summary>
        /// Signs in as the user with the client certificate. Over plain http the certificate can't
        /// be shown in TLS: it goes in the header X-Client-Cert, as a TLS-terminating proxy forwards
        /// it.
        /// </summary>
        public void AsDirectConnection(string userDirectory, string userId, X509Certificate2Collection certificates)
        {
            SignInHeaders["X-Qlik-User"] = $"UserDirectory={userDirectory}; UserId={userId}";
            SignInHeaders["X-Client-Cert"] = Convert.ToBase64String(certificates[0].RawData);
        }

        public void AsExistingSessionViaProxy(string sessionId, string cookieName) => SessionCookie = cookieName + "=" + sessionId;
        public void AsStaticHeaderUserViaProxy(string userId, string headerName) => SignInHeaders[headerName] = userId;

        public bool IsAlive()
        {
            try
            {
                Transport.Call(this, "EngineVersion");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public IEnumerable<IAppIdentifier> GetAppIdentifiers() => Transport.Call(this, "GetDocList").Select(AppIdentifier.FromDocListEntry).ToArray();
        public bool HasAppWithId(string appId) => AppWithId(appId) != null;
        public IAppIdentifier AppWithId(string appId) => GetAppIdentifiers().FirstOrDefault(x => x.AppId == appId);
        public IAppIdentifier CreateAppWithName(string name) => AppWithId((string)Transport.Call(this, "CreateApp", parameters: new JObject { ["qAppName"] = name })["qAppId"]);
        public IApp App(IAppIdentifier appIdentifier, Session session = null, bool noData = false) => App(appIdentifier.AppId, session, noData);

        public IApp App(string appId, Session session = null, bool noData = false)
        {
            var entry = Transport.Call(this, "OpenDoc", appId, parameters: new JObject { ["qDocName"] = appId, ["qNoData"] = noData });
            return new App(this, new AppSession { Session = new Session { AppIdentifier = AppIdentifier.FromDocListEntry(entry) } });
        }

        public IHub Hub() => new Hub(this);

        public void Dispose()
        {
        }
    }

    public class QcsLocation : Location, IQcsLocation, Qlik.Sense.JsonRpc.IQcsLocation
    {
        internal QcsLocation(Uri uri) : base(uri)
        {
        }

        public static new IQcsLocation FromUri(string uri)
        {
            return new QcsLocation(new Uri(uri));
        }

        public void AsApiKey(string apiKey) => SignInHeaders["Authorization"] = "Bearer " + apiKey;
    }

    /// <summary>
    /// The server's hub: what is there besides the apps.
    /// </summary>
    public interface IHub
    {
        IEnumerable<NxStreamListEntry> GetStreamList();
    }

    internal sealed class Hub : IHub
    {
        private readonly Location _location;

        internal Hub(Location location)
        {
            _location = location;
        }

        public IEnumerable<NxStreamListEntry> GetStreamList() => Transport.Call(_location, "GetStreamList")["qStreamList"].Select(x => x.ToObject<NxStreamListEntry>()).ToArray();
    }

    /// <summary>
    /// An app open in the engine.
    /// </summary>
    public interface IApp : IDisposable
    {
        AppSession Session { get; }

        NxAppProperties GetAppProperties();
        void SetAppProperties(NxAppProperties properties);
        string GetScript();
        void SetScript(string script);
        bool DoReload(int mode = 0, bool partial = false, bool debug = false);
        void DoSave();
        void SaveObjects();
        void Publish(string streamId, string name);
        IEnumerable<NxInfo> GetAllInfos();

        GenericObject GetGenericObject(string id);
        CreateGenericObjectResult CreateGenericObject(GenericObjectProperties properties);
        void DestroyGenericObject(string id);
        GenericDimension GetGenericDimension(string id);
        void CreateGenericDimension(GenericDimensionProperties properties);
        void DestroyGenericDimension(string id);
        GenericMeasure GetGenericMeasure(string id);
        void CreateGenericMeasure(GenericMeasureProperties properties);
        void DestroyGenericMeasure(string id);
        GenericBookmark GetGenericBookmark(string id);
        void CreateGenericBookmark(GenericBookmarkProperties properties);
        void CreateBookmarkEx(GenericBookmarkProperties properties);
        void DestroyGenericBookmark(string id);
        void CreateVariableEx(VariableProperties properties);
        void DestroyVariableById(string id);
        AppField GetField(string name);
        ItemList<ContentLibraryListItem> GetContentLibraries();
        ItemList<StaticContentListItem> GetLibraryContent(string name);

        IEnumerable<ISheet> GetSheets();
        ISheet GetSheet(string id);
        ISheet CreateSheet(string id, SheetProperties properties);
        void RemoveSheet(string id);
        DimensionList GetDimensionList();
        Dimension GetDimension(string id);
        MeasureList GetMeasureList();
        Measure GetMeasure(string id);
        MasterObjectList GetMasterObjectList();
        MasterObject GetMasterObject(string id);
        VariableList GetVariableList();
        ICurrentSelection GetCurrentSelection();
    }

    /// <summary>
    /// An open app: its location and session.
    /// </summary>
    internal sealed class App : IApp
    {
        internal App(Location location, AppSession session)
        {
            Location = location;
            Session = session;
        }

        internal Location Location { get; }
        public AppSession Session { get; }

        /// <summary>
        /// Calls an engine method on this app, or on one of its objects.
        /// </summary>
        internal JToken Call(string method, JObject parameters = null, string objectId = null)
        {
            return Transport.Call(Location, method, Session.Session.AppIdentifier.AppId, objectId, parameters);
        }

        /// <summary>
        /// Calls method on the object objectId of app (an open App).
        /// </summary>
        internal static JToken Call(IApp app, string method, string objectId, JObject parameters = null) => ((App)app).Call(method, parameters, objectId);

        /// <summary>
        /// The object info of an engine answer ({"qInfo": ...}) as a T of app.
        /// </summary>
        internal static T Object<T>(IApp app, JToken answer)
        {
            return (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { app, answer["qInfo"].ToObject<NxInfo>() }, null);
        }

        private static JObject Prop(AbstractStructure properties) => new JObject { ["qProp"] = JToken.FromObject(properties) };
        private static JObject Id(string id) => new JObject { ["qId"] = id };

        /// <summary>
        /// A session object (a list or the current selections) whose properties hold the def.
        /// </summary>
        private T SessionObject<T>(string id, string defName, JObject def)
        {
            return Object<T>(this, Call("CreateSessionObject", new JObject { ["qProp"] = new JObject { ["qInfo"] = new JObject { ["qId"] = id, ["qType"] = id }, [defName] = def } }));
        }

        public NxAppProperties GetAppProperties() => Call("GetAppProperties")["qProp"].ToObject<NxAppProperties>();
        public void SetAppProperties(NxAppProperties properties) => Call("SetAppProperties", Prop(properties));
        public string GetScript() => (string)Call("GetScript")["qScript"];
        public void SetScript(string script) => Call("SetScript", new JObject { ["qScript"] = script });
        public bool DoReload(int mode = 0, bool partial = false, bool debug = false) => (bool)Call("DoReload", new JObject { ["qMode"] = mode, ["qPartial"] = partial, ["qDebug"] = debug })["qReturn"];
        public void DoSave() => Call("DoSave");
        public void SaveObjects() => Call("SaveObjects");
        public void Publish(string streamId, string name) => Call("Publish", new JObject { ["qStreamId"] = streamId, ["qName"] = name });
        public IEnumerable<NxInfo> GetAllInfos() => Call("GetAllInfos")["qInfos"].Select(x => x.ToObject<NxInfo>()).ToArray();

        public GenericObject GetGenericObject(string id) => Object<GenericObject>(this, Call("GetObject", Id(id)));
        public CreateGenericObjectResult CreateGenericObject(GenericObjectProperties properties) => new CreateGenericObjectResult { Return = Object<GenericObject>(this, Call("CreateObject", Prop(properties))) };
        public void DestroyGenericObject(string id) => Call("DestroyObject", Id(id));
        public GenericDimension GetGenericDimension(string id) => Object<GenericDimension>(this, Call("GetDimension", Id(id)));
        public void CreateGenericDimension(GenericDimensionProperties properties) => Call("CreateDimension", Prop(properties));
        public void DestroyGenericDimension(string id) => Call("DestroyDimension", Id(id));
        public GenericMeasure GetGenericMeasure(string id) => Object<GenericMeasure>(this, Call("GetMeasure", Id(id)));
        public void CreateGenericMeasure(GenericMeasureProperties properties) => Call("CreateMeasure", Prop(properties));
        public void DestroyGenericMeasure(string id) => Call("DestroyMeasure", Id(id));
        public GenericBookmark GetGenericBookmark(string id) => Object<GenericBookmark>(this, Call("GetBookmark", Id(id)));
        public void CreateGenericBookmark(GenericBookmarkProperties properties) => Call("CreateBookmark", Prop(properties));
        public void CreateBookmarkEx(GenericBookmarkProperties properties) => Call("CreateBookmarkEx", Prop(properties));
        public void DestroyGenericBookmark(string id) => Call("DestroyBookmark", Id(id));
        public void CreateVariableEx(VariableProperties properties) => Call("CreateVariableEx", Prop(properties));
        public void DestroyVariableById(string id) => Call("DestroyVariableById", Id(id));
        public AppField GetField(string name) => new AppField(this, name);
        public ItemList<ContentLibraryListItem> GetContentLibraries() => Call("GetContentLibraries")["qList"].ToObject<ItemList<ContentLibraryListItem>>();
        public ItemList<StaticContentListItem> GetLibraryContent(string name) => Call("GetLibraryContent", new JObject { ["qName"] = name })["qList"].ToObject<ItemList<StaticContentListItem>>();

        public IEnumerable<ISheet> GetSheets() => GetAllInfos().Where(x => x.Type == "sheet").Select(x => new Sheet(this, x)).ToArray();
        public ISheet GetSheet(string id) => Object<Sheet>(this, Call("GetObject", Id(id)));

        /// <summary>
        /// A sheet with the id given, of the properties given.
        /// </summary>
        public ISheet CreateSheet(string id, SheetProperties properties)
        {
            properties.Info.Id = id;
            properties.Info.Type = "sheet";
            return Object<Sheet>(this, Call("CreateObject", Prop(properties)));
        }

        public void RemoveSheet(string id) => DestroyGenericObject(id);
        public DimensionList GetDimensionList() => SessionObject<DimensionList>("DimensionList", "qDimensionListDef", new JObject { ["qType"] = "dimension" });
        public Dimension GetDimension(string id) => Object<Dimension>(this, Call("GetDimension", Id(id)));
        public MeasureList GetMeasureList() => SessionObject<MeasureList>("MeasureList", "qMeasureListDef", new JObject { ["qType"] = "measure" });
        public Measure GetMeasure(string id) => Object<Measure>(this, Call("GetMeasure", Id(id)));
        public MasterObjectList GetMasterObjectList() => SessionObject<MasterObjectList>("MasterObjectList", "qAppObjectListDef", new JObject { ["qType"] = "masterobject" });
        public MasterObject GetMasterObject(string id) => Object<MasterObject>(this, Call("GetObject", Id(id)));
        public VariableList GetVariableList() => SessionObject<VariableList>("VariableList", "qVariableListDef", new JObject { ["qType"] = "variable" });

        public ICurrentSelection GetCurrentSelection()
        {
            var selections = SessionObject<GenericObject>("CurrentSelection", "qSelectionObjectDef", new JObject()).Layout.Get<NxCurrentSelectionItem[]>("qSelectionObject.qSelections");
            return new CurrentSelection(selections);
        }

        public void Dispose()
        {
        }
    }

    public class CreateGenericObjectResult
    {
        public GenericObject Return { get; set; }
    }

    public interface IGenericObject
    {
        NxInfo Info { get; }
        string Id { get; }
        GenericObjectProperties Properties { get; }
        GenericObjectLayout Layout { get; }
        IEnumerable<ChildInfo> GetChildInfos();
        GenericObject GetChild(string id);
        T CreateChild<T>(GenericObjectProperties properties) where T : GenericObject;
        void ApplyPatches(IEnumerable<NxPatch> patches, bool softPatch);
    }

    /// <summary>
    /// An object of an app, known by its info (id and type).
    /// </summary>
    public class GenericObject : IGenericObject
    {
        internal GenericObject(IApp app, NxInfo info)
        {
            App = app;
            Info = info;
        }

        internal IApp App { get; }
        public NxInfo Info { get; }
        public string Id => Info.Id;

        // The properties as first read; a change through the engine (patches) reads them again.
        private GenericObjectProperties _properties;

        internal JToken Call(string method, JObject parameters = null) => Qlik.Engine.App.Call(App, method, Id, parameters);

        internal T GetLayout<T>() where T : AbstractStructure => Call("GetLayout")["qLayout"].ToObject<T>();

        /// <summary>
        /// The properties, read once: a change made to them stays in them until the object
        /// changes in the engine.
        /// </summary>
        public GenericObjectProperties Properties => _properties ??= Call("GetProperties")["qProp"].ToObject<GenericObjectProperties>();
        public GenericObjectLayout Layout => GetLayout<GenericObjectLayout>();
        public IEnumerable<ChildInfo> GetChildInfos() => Call("GetChildInfos")["qInfos"].Select(x => new ChildInfo(this, x.ToObject<NxInfo>())).ToArray();
        public GenericObject GetChild(string id) => Qlik.Engine.App.Object<GenericObject>(App, Call("GetChild", new JObject { ["qId"] = id }));
        public T CreateChild<T>(GenericObjectProperties properties) where T : GenericObject => Qlik.Engine.App.Object<T>(App, Call("CreateChild", new JObject { ["qProp"] = JToken.FromObject(properties) }));

        public void ApplyPatches(IEnumerable<NxPatch> patches, bool softPatch)
        {
            Call("ApplyPatches", new JObject { ["qPatches"] = JToken.FromObject(patches), ["qSoftPatch"] = softPatch });
            _properties = null;
        }

        public void EmbedSnapshotObject(string snapshotId)
        {
            Call("EmbedSnapshotObject", new JObject { ["qId"] = snapshotId });
            _properties = null;
        }
    }

    /// <summary>
    /// One child of a generic object: its id, and the child itself on demand.
    /// </summary>
    public class ChildInfo
    {
        internal ChildInfo(GenericObject parent, NxInfo info)
        {
            Parent = parent;
            Info = info;
        }

        internal GenericObject Parent { get; }
        internal NxInfo Info { get; }
        public string Id => Info.Id;

        public T AsObject<T>() where T : GenericObject => Qlik.Engine.App.Object<T>(Parent.App, new JObject { ["qInfo"] = JToken.FromObject(Info) });
    }

    public class GenericBookmark
    {
        internal GenericBookmark(IApp app, NxInfo info)
        {
            App = app;
            Info = info;
        }

        internal IApp App { get; }
        internal NxInfo Info { get; }

        public GenericBookmarkProperties Properties => Qlik.Engine.App.Call(App, "GetProperties", Info.Id)["qProp"].ToObject<GenericBookmarkProperties>();
        public GenericBookmarkLayout Layout => Qlik.Engine.App.Call(App, "GetLayout", Info.Id)["qLayout"].ToObject<GenericBookmarkLayout>();
        public void Publish() => Qlik.Engine.App.Call(App, "Publish", Info.Id);
    }

    public class GenericDimension
    {
        internal GenericDimension(IApp app, NxInfo info)
        {
            App = app;
            Info = info;
        }

        internal IApp App { get; }
        internal NxInfo Info { get; }

        public GenericDimensionProperties Properties => Qlik.Engine.App.Call(App, "GetProperties", Info.Id)["qProp"].ToObject<GenericDimensionProperties>();
    }

    public class GenericMeasure
    {
        internal GenericMeasure(IApp app, NxInfo info)
        {
            App = app;
            Info = info;
        }

        internal IApp App { get; }
        internal NxInfo Info { get; }

        public GenericMeasureProperties Properties => Qlik.Engine.App.Call(App, "GetProperties", Info.Id)["qProp"].ToObject<GenericMeasureProperties>();
    }

    /// <summary>
    /// A field of an app, by name.
    /// </summary>
    public class AppField
    {
        internal AppField(IApp app, string name)
        {
            App = app;
            Name = name;
        }

        internal IApp App { get; }
        internal string Name { get; }

        private JToken Call(string method, JObject parameters = null)
        {
            parameters ??= new JObject();
            parameters["qFieldName"] = Name;
            return Qlik.Engine.App.Call(App, method, null, parameters);
        }

        public void Clear() => Call("Clear");
        public void Select(string match, bool softLock) => Call("Select", new JObject { ["qMatch"] = match, ["qSoftLock"] = softLock });
        public void SelectValues(IEnumerable<FieldValue> values, bool toggle, bool softLock) => Call("SelectValues", new JObject { ["qFieldValues"] = JToken.FromObject(values), ["qToggleMode"] = toggle, ["qSoftLock"] = softLock });
        public NxFieldProperties GetNxProperties() => Call("GetNxProperties")["qProperties"].ToObject<NxFieldProperties>();
        public void SetNxProperties(NxFieldProperties properties) => Call("SetNxProperties", new JObject { ["qProperties"] = JToken.FromObject(properties) });
    }
}
