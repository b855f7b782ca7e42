using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using QopsModule.Dtos.QlikSense;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// Server entities: extensions, data connections, custom properties, tags, reload tasks; and
    /// an app's tags and custom properties. The Build members create what the server lacks and
    /// update what it has, matched by name.
    /// </summary>
    public partial class QrsHelper
    {
        /// <summary>
        /// The cmdlet connected with: its repository holds the apps that reload tasks are bound to.
        /// </summary>
        private QopsCmdlet _cmdlet;

        /// <summary>
        /// Gives the app the tags and custom properties of this host in properties.
        /// </summary>
        public void PutApp(string appId, IEnumerable<QlikSensePropery> properties)
        {
            var app = (JObject)Request(HttpMethod.Get, "app/" + appId);
            var record = WithProperties(app, properties);
            Request(HttpMethod.Put, "app/" + appId, record);
        }

        public IEnumerable<QrsExtensionInfo> GetExtensionsInfo()
        {
            return Request(HttpMethod.Get, "extension").ToObject<List<QrsExtensionInfo>>();
        }

        /// <summary>
        /// The server's extensions of the names given (all with null), sorted as outputs by name,
        /// with their files; their tags and custom property values belong to this server, and
        /// skipCustomProperties leaves the values out.
        /// </summary>
        public IEnumerable<QrsExtensionFull> GetExtensions(string sortFilter, bool skipCustomProperties, string[] names)
        {
            var extensions = Records<QrsExtensionFull>("extension/full", skipCustomProperties)
                .Where(x => names == null || names.Contains(x.Name))
                .ToList();
            foreach (var reference in extensions.SelectMany(x => x.references))
            {
                reference.Content = GetStaticContentFromUrl(reference.externalPath);
            }
            var sorted = QlikSenseBaseOutputNoId.Sort(extensions, sortFilter, Logger);
            return sorted.Cast<QrsExtensionFull>().ToList();
        }

        /// <summary>
        /// Uploads each extension as a zip of its files (as they lie under rootDir/Extensions/Name/),
        /// in place of the server's extension of the name it goes to: a build goes to its local name
        /// on this machine (LocalProperties), a publish to its own name. Its files named after it
        /// are named after that name. Then it gets the tags (and, unless skipCustomProperties, the
        /// custom properties) of this host.
        /// </summary>
        public List<ExtensionResult> CreateExtensions(IEnumerable<QSExtension> extensions, string rootDir, bool skipCustomProperties, bool publish, string sortFilter = null)
        {
            var results = new List<ExtensionResult>();
            var all = extensions.ToList();
            var sorted = QlikSenseBaseOutputNoId.Sort(all.Select(x => x.Properties), sortFilter, Logger);
            foreach (var extension in sorted.Select(p => all.First(x => x.Properties == p)))
            {
                var name = publish ? extension.Properties.Name : extension.LocalProperties?.Name ?? extension.Properties.Name;
                try
                {
                    var zip = new MemoryStream();
                    using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                    {
                        foreach (var reference in extension.References)
                        {
                            var extensionDir = Path.Combine(rootDir, "Extensions", extension.Properties.Name);
                            var entry = Path.GetRelativePath(extensionDir, reference.Path).Replace('\\', '/');
                            if (Path.GetFileNameWithoutExtension(entry) == extension.Properties.Name)
                            {
                                entry = entry.Substring(0, entry.Length - Path.GetFileName(entry).Length) + name + Path.GetExtension(entry);
                            }
                            using (var content = reference.Content ?? (Stream)File.OpenRead(reference.Path))
                            {
                                using (var target = archive.CreateEntry(entry).Open())
                                {
                                    content.CopyTo(target);
                                }
                            }
                        }
                    }
                    var properties = WithProperties(new JObject(), extension.Properties.Properties, skipCustomProperties);
                    if (GetExtensionsInfo().Any(x => x.Name == name))
                    {
                        Send(HttpMethod.Delete, "extension/name/" + Uri.EscapeDataString(name)).Dispose();
                    }
                    zip.Position = 0;
                    using (var response = Send(HttpMethod.Post, "extension/upload", new StreamContent(zip)))
                    {
                        var text = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
                        var uploaded = (JObject)JArray.Parse(text)[0];
                        uploaded.Merge(properties);
                        Request(HttpMethod.Put, "extension/" + uploaded["id"], uploaded);
                        results.Add(new ExtensionResult { Name = name, Status = "Done" });
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError($"{name}: {ex.Message}");
                    results.Add(new ExtensionResult { Name = name, Status = "Failed" });
                }
            }
            return results;
        }

        /// <summary>
        /// Removes the server's extensions that the filters name, with force; without it only tells
        /// which they are. A filter that names none fails.
        /// </summary>
        public IEnumerable<ExtensionResult> RemoveExtensions(IEnumerable<QlikSenseRemoveExtensionFilter> filters, bool force)
        {
            var extensions = GetExtensionsInfo().ToList();
            var results = new List<ExtensionResult>();
            foreach (var filter in filters)
            {
                var found = extensions.Where(x => x.Name.IsMatch(filter.Name)).ToList();
                if (!found.Any())
                {
                    Logger.LogInformation("Can`t find extension " + filter.Name);
                    results.Add(new ExtensionResult { Name = filter.Name, Status = "Failed" });
                }
                else if (!force)
                {
                    Logger.LogInformation("Found extensions: " + string.Join(", ", found.Select(x => x.Name)) + ". To remove them use -Force");
                }
                foreach (var extension in force ? found : new List<QrsExtensionInfo>())
                {
                    Send(HttpMethod.Delete, "extension/" + extension.Id).Dispose();
                    extensions.Remove(extension);
                    results.Add(new ExtensionResult { Name = extension.Name, Status = "Done" });
                }
            }
            return results;
        }

        public IEnumerable<QlikSenseBaseOutput> GetDataConnectionsWithId()
        {
            return Request(HttpMethod.Get, "dataconnection").ToObject<List<QlikSenseBaseOutput>>();
        }

        public IEnumerable<QlikSenseBaseOutput> GetDataConnectionsNames()
        {
            return GetDataConnectionsWithId();
        }

        public IEnumerable<QrsDataConnectionFull> GetDataConnectionsInfo(string sortFilter, params string[] names)
        {
            var records = Records<QrsDataConnectionFull>("dataconnection/full").Where(x => names.Contains(x.Name));
            var sorted = QlikSenseBaseOutputNoId.Sort(records, sortFilter, Logger);
            return sorted.Cast<QrsDataConnectionFull>().ToList();
        }

        public List<ExtensionResult> CreateDataConnections(IEnumerable<DataConnection> dataConnections, string sortFilter)
        {
            var sorted = QlikSenseBaseOutputNoId.Sort(dataConnections, sortFilter, Logger).Cast<DataConnection>();
            return CreateOrUpdate("dataconnection", sorted, x =>
            {
                var record = new JObject
                {
                    ["name"] = x.Name,
                    ["connectionstring"] = x.ConnectionString,
                    ["type"] = x.Type,
                    ["username"] = x.Username,
                    ["logOn"] = x.LogOn,
                    ["architecture"] = x.Architecture
                };
                return WithProperties(record, x.Properties);
            });
        }

        public IEnumerable<QrsCustomProperty> GetCustomProperties()
        {
            return Request(HttpMethod.Get, "custompropertydefinition/full").ToObject<List<QrsCustomProperty>>();
        }

        public IEnumerable<QrsCustomPropertyFull> GetCustomPropertiesWithId()
        {
            return Request(HttpMethod.Get, "custompropertydefinition/full").ToObject<List<QrsCustomPropertyFull>>();
        }

        public List<ExtensionResult> CreateCustomProperties(IEnumerable<QrsCustomProperty> customProperties)
        {
            return CreateOrUpdate("custompropertydefinition", customProperties, x => new JObject
            {
                ["name"] = x.Name,
                ["valueType"] = x.ValueType,
                ["choiceValues"] = new JArray(x.ChoiceValues ?? new string[0]),
                ["objectTypes"] = new JArray(x.ObjectTypes ?? new string[0]),
                ["description"] = x.description
            });
        }

        public IEnumerable<QlikSenseTag> GetTagsInfo()
        {
            return Request(HttpMethod.Get, "tag/full").ToObject<List<QlikSenseTag>>();
        }

        public IEnumerable<TagWithId> GetTagsWithId()
        {
            return Request(HttpMethod.Get, "tag").ToObject<List<TagWithId>>();
        }

        public List<ExtensionResult> CreateTags(IEnumerable<QlikSenseTag> tags, string sortFilter)
        {
            var sorted = QlikSenseBaseOutputNoId.Sort(tags, sortFilter, Logger).Cast<QlikSenseTag>();
            return CreateOrUpdate("tag", sorted, x => new JObject { ["name"] = x.Name });
        }

        public IEnumerable<QrsReloadTaskFull> GetReloadTasksFull()
        {
            return Records<QrsReloadTaskFull>("reloadtask/full");
        }

        /// <summary>
        /// Creates or updates each task, bound to the app on this server that its app was built to.
        /// </summary>
        public List<ExtensionResult> CreateReloadTasks(IEnumerable<ReloadTask> reloadTasks, string sortFilter)
        {
            var sorted = QlikSenseBaseOutputNoId.Sort(reloadTasks, sortFilter, Logger).Cast<ReloadTask>();
            return CreateOrUpdate("reloadtask", sorted, x =>
            {
                var record = new JObject
                {
                    ["name"] = x.Name,
                    ["app"] = new JObject { ["id"] = BuiltApp(x.app) },
                    ["enabled"] = x.enabled,
                    ["isManuallyTriggered"] = x.isManuallyTriggered,
                    ["isPartialReload"] = x.isPartialReload,
                    ["maxRetries"] = x.maxRetries,
                    ["taskSessionTimeout"] = x.taskSessionTimeout,
                    ["taskType"] = x.taskType
                };
                return WithProperties(record, x.Properties);
            });
        }

        /// <summary>
        /// Starts each task; they run on the server.
        /// </summary>
        public IEnumerable<QopsActionResult> TriggerTasks(IEnumerable<QrsReloadTaskFull> tasks)
        {
            var results = new List<QopsActionResult>();
            foreach (var task in tasks)
            {
                var result = new QopsActionResult { Id = task.Id, Name = task.Name, Status = nameof(QlikStatus.Triggered) };
                try
                {
                    Send(HttpMethod.Post, $"task/{task.Id}/start").Dispose();
                }
                catch (Exception ex)
                {
                    Logger.LogError($"{task.Name}: {ex.Message}");
                    result.Status = "Failed";
                }
                results.Add(result);
            }
            return results;
        }

        /// <summary>
        /// The records of path as Entity gives them.
        /// </summary>
        private List<T> Records<T>(string path, bool skipCustomProperties = false)
        {
            var records = Request(HttpMethod.Get, path);
            return records.Select(x => Entity<T>(x, skipCustomProperties)).ToList();
        }

        /// <summary>
        /// The record, each custom property value with its definition's name and this host (none
        /// with skipCustomProperties).
        /// </summary>
        private T Entity<T>(JToken record, bool skipCustomProperties = false)
        {
            IEnumerable<JObject> values = new JObject[0];
            if (!skipCustomProperties)
            {
                values = record["customProperties"].Select(p => new JObject
                {
                    ["name"] = p.SelectToken("definition.name"),
                    ["value"] = p["value"],
                    ["server"] = _config.GetHost()
                });
            }
            record["customProperties"] = new JArray(values);
            return record.ToObject<T>();
        }

        /// <summary>
        /// Sets the record's tags and custom property values to those of this host in properties,
        /// by their ids on the server: a tag it lacks is made, a custom property it lacks is an
        /// error. skipCustomProperties leaves the values out.
        /// </summary>
        private JObject WithProperties(JObject record, IEnumerable<QlikSensePropery> properties, bool skipCustomProperties = false)
        {
            var own = (properties ?? new QlikSensePropery[0])
                .Where(x => x.server == _config.GetHost())
                .ToList();
            var tags = Request(HttpMethod.Get, "tag").ToList();
            var tagNames = own.SelectMany(x => x.tags).Distinct();
            record["tags"] = new JArray(tagNames.Select(name =>
            {
                var tag = tags.FirstOrDefault(t => (string)t["name"] == name);
                if (tag == null)
                {
                    tag = Request(HttpMethod.Post, "tag", new { name });
                }
                return new JObject { ["id"] = tag["id"] };
            }));
            var definitions = Request(HttpMethod.Get, "custompropertydefinition").ToList();
            var customProperties = own.Where(x => !skipCustomProperties).SelectMany(x => x.customProperties);
            record["customProperties"] = new JArray(customProperties.SelectMany(p => p.values.Select(value =>
            {
                var definition = definitions.FirstOrDefault(d => (string)d["name"] == p.name);
                if (definition == null)
                {
                    throw new Exception($"There is no custom property {p.name} on the server");
                }
                return new JObject
                {
                    ["value"] = value,
                    ["definition"] = new JObject { ["id"] = definition["id"] }
                };
            })));
            return record;
        }

        /// <summary>
        /// Updates the server's record of path that has the item's name, else creates one; the
        /// record as record gives it.
        /// </summary>
        private List<ExtensionResult> CreateOrUpdate<T>(string path, IEnumerable<T> items, Func<T, JObject> record) where T : QlikSenseBaseOutputNoId
        {
            var existing = Request(HttpMethod.Get, path).ToList();
            var results = new List<ExtensionResult>();
            foreach (var item in items)
            {
                try
                {
                    var id = existing.FirstOrDefault(x => string.Equals((string)x["name"], item.Name, StringComparison.OrdinalIgnoreCase))?["id"];
                    var method = id == null ? HttpMethod.Post : HttpMethod.Put;
                    var target = id == null ? path : $"{path}/{id}";
                    Request(method, target, record(item));
                    results.Add(item.GetActionResult("Done"));
                }
                catch (Exception ex)
                {
                    Logger.LogError($"{item.Name}: {ex.Message}");
                    results.Add(item.GetActionResult("Failed"));
                }
            }
            return results;
        }

        /// <summary>
        /// The id of the app on this server that the repository's app was built to: the one that
        /// App.local.json of its project folder names (its own without one) when the server has
        /// it, else the server's app of its name.
        /// </summary>
        private string BuiltApp(ShortcutApp app)
        {
            var subfolders = (_config.AppSubfolders ?? "").Split(';');
            var folders = subfolders.Select(x => Path.Combine(_cmdlet.RootDir, x)).Append(_cmdlet.RootDir);
            var project = QopsActions.GetAllProjectDirs(folders)
                .Distinct()
                .FirstOrDefault(x => QsFileAdapter.ReadAppJson(x, Logger, true)?.Id == app.id);
            var id = project == null ? app.id : QsFileAdapter.ReadAppJson(project, Logger, false).Id;
            var apps = Request(HttpMethod.Get, "app/full").ToList();
            var found = apps.FirstOrDefault(x => (string)x["id"] == id);
            if (found == null)
            {
                found = apps.FirstOrDefault(x => (string)x["name"] == app.name);
            }
            if (found == null)
            {
                throw new Exception($"There is no app {app.name} ({app.id}) on the server");
            }
            return (string)found["id"];
        }
    }
}
