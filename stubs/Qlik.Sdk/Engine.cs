// Part of the replacement of the Qlik .NET SDK: a stand-in written from the module's callers.
// The engine side: locations, apps and their objects. Engine calls go through Transport; members
// whose engine work is not written yet throw (see Later.Engine).

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json.Linq;
using Qlik.Sense.Client;

namespace Qlik.Engine
{
    /// <summary>
    /// The one exception of every member whose engine or server work is not written yet.
    /// </summary>
    internal static class Later
    {
        internal static NotImplementedException Engine()
        {
            return new NotImplementedException("Qlik Sense engine: done in the Qlik Sense issue");
        }
    }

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
                LastReloadTime = DateTime.TryParse((string)entry["qLastReloadTime"], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out var time)
                    ? time.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture)
                    : null
            };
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

        public NxAppProperties GetAppProperties() => throw Later.Engine();
        public void SetAppProperties(NxAppProperties properties) => throw Later.Engine();
        public string GetScript() => throw Later.Engine();
        public void SetScript(string script) => throw Later.Engine();
        public bool DoReload(int mode = 0, bool partial = false, bool debug = false) => throw Later.Engine();
        public void DoSave() => throw Later.Engine();
        public void SaveObjects() => throw Later.Engine();
        public void Publish(string streamId, string name) => Call("Publish", new JObject { ["qStreamId"] = streamId, ["qName"] = name });
        public IEnumerable<NxInfo> GetAllInfos() => throw Later.Engine();

        public GenericObject GetGenericObject(string id) => throw Later.Engine();
        public CreateGenericObjectResult CreateGenericObject(GenericObjectProperties properties) => throw Later.Engine();
        public void DestroyGenericObject(string id) => throw Later.Engine();
        public GenericDimension GetGenericDimension(string id) => throw Later.Engine();
        public void CreateGenericDimension(GenericDimensionProperties properties) => throw Later.Engine();
        public void DestroyGenericDimension(string id) => throw Later.Engine();
        public GenericMeasure GetGenericMeasure(string id) => throw Later.Engine();
        public void CreateGenericMeasure(GenericMeasureProperties properties) => throw Later.Engine();
        public void DestroyGenericMeasure(string id) => throw Later.Engine();
        public GenericBookmark GetGenericBookmark(string id) => throw Later.Engine();
        public void CreateGenericBookmark(GenericBookmarkProperties properties) => throw Later.Engine();
        public void CreateBookmarkEx(GenericBookmarkProperties properties) => throw Later.Engine();
        public void DestroyGenericBookmark(string id) => throw Later.Engine();
        public void CreateVariableEx(VariableProperties properties) => throw Later.Engine();
        public void DestroyVariableById(string id) => throw Later.Engine();
        public AppField GetField(string name) => throw Later.Engine();
        public ItemList<ContentLibraryListItem> GetContentLibraries() => throw Later.Engine();
        public ItemList<StaticContentListItem> GetLibraryContent(string name) => throw Later.Engine();

        public IEnumerable<ISheet> GetSheets() => throw Later.Engine();
        public ISheet GetSheet(string id) => throw Later.Engine();
        public ISheet CreateSheet(string id, SheetProperties properties) => throw Later.Engine();
        public void RemoveSheet(string id) => throw Later.Engine();
        public DimensionList GetDimensionList() => throw Later.Engine();
        public Dimension GetDimension(string id) => throw Later.Engine();
        public MeasureList GetMeasureList() => throw Later.Engine();
        public Measure GetMeasure(string id) => throw Later.Engine();
        public MasterObjectList GetMasterObjectList() => throw Later.Engine();
        public MasterObject GetMasterObject(string id) => throw Later.Engine();
        public VariableList GetVariableList() => throw Later.Engine();
        public ICurrentSelection GetCurrentSelection() => throw Later.Engine();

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

        public GenericObjectProperties Properties => throw Later.Engine();
        public GenericObjectLayout Layout => throw Later.Engine();
        public IEnumerable<ChildInfo> GetChildInfos() => throw Later.Engine();
        public GenericObject GetChild(string id) => throw Later.Engine();
        public T CreateChild<T>(GenericObjectProperties properties) where T : GenericObject => throw Later.Engine();
        public void ApplyPatches(IEnumerable<NxPatch> patches, bool softPatch) => throw Later.Engine();
        public void EmbedSnapshotObject(string snapshotId) => throw Later.Engine();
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

        public T AsObject<T>() where T : GenericObject => throw Later.Engine();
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

        public GenericBookmarkProperties Properties => throw Later.Engine();
        public GenericBookmarkLayout Layout => throw Later.Engine();
        public void Publish() => throw Later.Engine();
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

        public GenericDimensionProperties Properties => throw Later.Engine();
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

        public GenericMeasureProperties Properties => throw Later.Engine();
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

        public void Clear() => throw Later.Engine();
        public void Select(string match, bool softLock) => throw Later.Engine();
        public void SelectValues(IEnumerable<FieldValue> values, bool toggle, bool softLock) => throw Later.Engine();
        public NxFieldProperties GetNxProperties() => throw Later.Engine();
        public void SetNxProperties(NxFieldProperties properties) => throw Later.Engine();
    }
}
