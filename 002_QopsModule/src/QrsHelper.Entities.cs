using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using QopsModule.Dtos.QlikSense;

namespace QopsModule
{
    /// <summary>
    /// Server entities: extensions, data connections, custom properties, tags, reload tasks; and
    /// an app's tags and custom properties.
    /// </summary>
    public partial class QrsHelper
    {
        private const string Entities = "Qlik Sense mode, server entities";

        public void PutApp(string appId, IEnumerable<QlikSensePropery> properties) => throw Later(Entities);

        public IEnumerable<QrsExtensionInfo> GetExtensionsInfo() => throw Later(Entities);
        /// <summary>
        /// The server's extensions of the names given (all with null), sorted as outputs by name,
        /// with the references to their files; their tags and custom property values belong to
        /// this server, and skipCustomProperties leaves the values out.
        /// </summary>
        public IEnumerable<QrsExtensionFull> GetExtensions(string sortFilter, bool skipCustomProperties, string[] names)
        {
            var extensions = Request(HttpMethod.Get, "extension/full").Where(x => names == null || names.Contains((string)x["name"])).Select(x =>
            {
                x["customProperties"] = new JArray(skipCustomProperties ? new JObject[0] : x["customProperties"].Select(p => new JObject { ["name"] = p.SelectToken("definition.name"), ["value"] = p["value"], ["server"] = _config.GetHost() }));
                return x.ToObject<QrsExtensionFull>();
            });
            return QlikSenseBaseOutputNoId.Sort(extensions, sortFilter, Logger).Cast<QrsExtensionFull>().ToList();
        }
        public List<ExtensionResult> CreateExtensions(IEnumerable<QSExtension> extensions, string rootDir, bool skipCustomProperties, bool publish, string sortFilter = null) => throw Later(Entities);
        public IEnumerable<ExtensionResult> RemoveExtensions(IEnumerable<QlikSenseRemoveExtensionFilter> filters, bool force) => throw Later(Entities);

        public IEnumerable<QlikSenseBaseOutput> GetDataConnectionsWithId() => throw Later(Entities);
        public IEnumerable<QlikSenseBaseOutput> GetDataConnectionsNames() => throw Later(Entities);
        public IEnumerable<QrsDataConnectionFull> GetDataConnectionsInfo(string sortFilter, params string[] names) => throw Later(Entities);
        public List<ExtensionResult> CreateDataConnections(IEnumerable<DataConnection> dataConnections, string sortFilter) => throw Later(Entities);

        public IEnumerable<QrsCustomProperty> GetCustomProperties() => throw Later(Entities);
        public IEnumerable<QrsCustomPropertyFull> GetCustomPropertiesWithId() => throw Later(Entities);
        public List<ExtensionResult> CreateCustomProperties(IEnumerable<QrsCustomProperty> customProperties) => throw Later(Entities);

        public IEnumerable<QlikSenseTag> GetTagsInfo() => throw Later(Entities);
        public IEnumerable<TagWithId> GetTagsWithId() => throw Later(Entities);
        public List<ExtensionResult> CreateTags(IEnumerable<QlikSenseTag> tags, string sortFilter) => throw Later(Entities);

        public IEnumerable<QrsReloadTaskFull> GetReloadTasksFull() => throw Later(Entities);
        public List<ExtensionResult> CreateReloadTasks(IEnumerable<ReloadTask> reloadTasks, string sortFilter) => throw Later(Entities);
        public IEnumerable<QopsActionResult> TriggerTasks(IEnumerable<QrsReloadTaskFull> tasks) => throw Later(Entities);
    }
}
