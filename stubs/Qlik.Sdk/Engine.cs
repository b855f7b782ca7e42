// Part of the replacement of the Qlik .NET SDK: a stand-in written from the module's callers.
// The engine side: locations, apps and their objects. Every member that would talk to the engine
// or a server throws for now (see Later.Engine); only what these objects know themselves is real.

using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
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
        /// A location for the server at uri; nothing is connected until the first call.
        /// </summary>
        public static ILocation FromUri(string uri)
        {
            return new Location(new Uri(uri));
        }

        public IDictionary<string, string> CustomUserHeaders { get; } = new Dictionary<string, string>();
        public string VirtualProxyPath { get; set; }
        public string SessionCookie => throw Later.Engine();

        public void AsDirectConnection(string userDirectory, string userId, X509Certificate2Collection certificates) => throw Later.Engine();
        public void AsExistingSessionViaProxy(string sessionId, string cookieName) => throw Later.Engine();
        public void AsStaticHeaderUserViaProxy(string userId, string headerName) => throw Later.Engine();

        public bool IsAlive() => throw Later.Engine();
        public IEnumerable<IAppIdentifier> GetAppIdentifiers() => throw Later.Engine();
        public bool HasAppWithId(string appId) => throw Later.Engine();
        public IAppIdentifier AppWithId(string appId) => throw Later.Engine();
        public IAppIdentifier CreateAppWithName(string name) => throw Later.Engine();
        public IApp App(IAppIdentifier appIdentifier, Session session = null, bool noData = false) => throw Later.Engine();
        public IApp App(string appId, Session session = null, bool noData = false) => throw Later.Engine();
        public IHub Hub() => throw Later.Engine();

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

        public void AsApiKey(string apiKey) => throw Later.Engine();
    }

    /// <summary>
    /// The server's hub: what is there besides the apps.
    /// </summary>
    public interface IHub
    {
        IEnumerable<NxStreamListEntry> GetStreamList();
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
    /// An open app: its location and session; the engine calls come later.
    /// </summary>
    internal sealed class App : IApp
    {
        internal App(ILocation location, AppSession session)
        {
            Location = location;
            Session = session;
        }

        internal ILocation Location { get; }
        public AppSession Session { get; }

        public NxAppProperties GetAppProperties() => throw Later.Engine();
        public void SetAppProperties(NxAppProperties properties) => throw Later.Engine();
        public string GetScript() => throw Later.Engine();
        public void SetScript(string script) => throw Later.Engine();
        public bool DoReload(int mode = 0, bool partial = false, bool debug = false) => throw Later.Engine();
        public void DoSave() => throw Later.Engine();
        public void SaveObjects() => throw Later.Engine();
        public void Publish(string streamId, string name) => throw Later.Engine();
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
