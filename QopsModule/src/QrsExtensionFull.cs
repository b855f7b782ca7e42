/*
 * A repository extension record that converts into the module's extension forms. It also holds the
 * shared ToProperties helper, which data connections and reload tasks use as well to group tags
 * and custom properties by server. ToProperties builds one QlikSensePropery per server and merges
 * the custom-property and tag groupings into it. ToSenseExtension wraps that result with the
 * extension name. ToQSExtension also maps each file reference to a content stream and a path
 * inside the project folder.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace QopsModule
{
    public class QrsExtensionFull : QopsExtension
    {
        public List<Tag> tags { get; set; }
        public QrsExtensionFull()
        {
            // Every instance is labelled as a QlikSense extension, and both converters copy that
            // label onward.
            qopsExtensionType = "QlikSense";
        }

        public string Id { get; set; }
        /// <summary>
        /// Hides the inherited customProperties with a list of QopsCustomProperty, which is the
        /// shape ToProperties groups.
        /// </summary>
        new public List<QopsCustomProperty> customProperties { set; get; }
        public Reference[] references { internal get; set; }

        /// <summary>
        /// Both lists must be non-null. Custom properties are grouped by server, then by name; each
        /// name keeps its distinct values sorted, and the names are sorted. Example: (srv1, Env,
        /// prod), (srv1, Env, dev), (srv1, Env, prod) becomes srv1 with Env = [dev, prod].
        /// </summary>
        public static IEnumerable<QlikSensePropery> ToProperties(IEnumerable<Tag> tags, IEnumerable<QopsCustomProperty> customProperties, string currentServer)
        {
            List<QlikSensePropery> result = new List<QlikSensePropery>();

            // Custom properties with an empty server are not given currentServer; they form their
            // own group under that key.
            var customPropertyGroups = customProperties.GroupBy(x => x.server);
            foreach (var g in customPropertyGroups)
            {
                var currServer = g.Key;

                var namesGroup = g.GroupBy(x => x.name);
                var cps = new List<ExtensionCustomProperty>();
                foreach (var nGroup in namesGroup)
                {
                    var item = (new ExtensionCustomProperty
                    {
                        name = nGroup.Key,
                        values = nGroup.Select(x => x.value).Distinct().OrderBy(x => x).ToArray()
                    });
                    cps.Add(item);
                }
                result.Add(new QlikSensePropery
                {
                    server = currServer,
                    customProperties = cps.OrderBy(x => x.name)
                });
            }

            // GroupBy is deferred, so the grouping happens when tagGroups is enumerated below.
            // That is after the loop that fills in blank servers, so tags with no server end up
            // under currentServer.
            var tagGroups = tags.GroupBy(x => x.server);
            foreach (var tag in tags)
            {
                // This writes into the caller's Tag objects, so the filled-in server stays on them
                // after the call returns.
                if (string.IsNullOrEmpty(tag.server))
                {
                    tag.server = currentServer;
                }
            }


            foreach (var g in tagGroups)
            {
                string server = g.Key;
                // Keeps one tag per name and yields only the names, sorted. The query stays lazy
                // and runs each time the bundle's tags are read.
                var groupedTags = g
                    .Select(x => x)
                    .GroupBy(x => x.Name)
                    .Select(x => x.First())
                    .OrderBy(x => x.Name).Select(x => x.Name);
                // A server that already has a custom-property bundle gets its tags attached to
                // that bundle; otherwise a tags-only bundle is added.
                if (result.Any(x => x.server == server))
                {
                    result.FirstOrDefault(x => x.server == server).tags = groupedTags;
                }
                else
                {
                    result.Add(new QlikSensePropery { server = server, tags = groupedTags });
                }
            }
            if (result.Any())
            {
                // The final order is by server name, whatever order the custom properties and tags
                // arrived in.
                result = result.OrderBy(x => x.server).ToList();
            }
            return result;
        }

        public QlikSenseExtension ToSenseExtension(string server)
        {
            return new QlikSenseExtension
            {
                Name = Name,
                Properties = ToProperties(tags, customProperties, server),
                qopsExtensionType = qopsExtensionType
            };
        }

        /// <summary>
        /// references must be non-null, since it is projected here. The References sequence is
        /// lazy, so each reference is mapped when References is enumerated.
        /// </summary>
        public QSExtension ToQSExtension(string prjPath, string server)
        {
            return new QSExtension
            {
                Properties = new QlikSenseExtension
                {
                    Name = Name,
                    Properties = ToProperties(tags, customProperties, server),
                    qopsExtensionType = qopsExtensionType
                },
                References = references.Select(x =>
                {
                    ExtensionReference result = new ExtensionReference();
                    // The as cast yields null when the stream is not an ExtensionStream, which
                    // leaves that reference without content.
                    result.Content = x.Content as ExtensionStream;
                    // Where the app's extensions are saved: "/extensions/Name/b/c.js" is
                    // ".../Extensions/Name/Name/b/c.js".
                    result.Path = Path.Combine(prjPath, "Extensions", Name) + "/" + x.externalPath.Replace("/extensions/", "");
                    return result;
                }
                )
            };
        }
    }

    public class Reference
    {
        /// <summary>
        /// JsonIgnore keeps the stream out of JSON in both directions, so the NullValueHandling
        /// setting beside it has no effect.
        /// </summary>
        [JsonIgnore]
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Stream Content { get; set; }
        public string dataLocation { get; set; }
        /// <summary>
        /// ToQSExtension removes "/extensions/" from this value to build the local file path.
        /// </summary>
        public string externalPath { get; set; }
        public string logicalPath { get; set; }
    }
}
