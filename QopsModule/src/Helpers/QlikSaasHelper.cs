/*
 * Wraps the SaaS REST API under /api/v1 to manage apps, spaces, extensions, data connections,
 * reloads and app media files, authenticating every call with a bearer API key. Most calls go
 * through the string MakeRequest, which encodes the body and hands off to the byte overload. That
 * overload builds the request with CreateRequest, follows a permanent redirect by hand, unwraps a
 * JSON "data" property and follows "links.next" pages recursively, merging the arrays. Binary
 * uploads go through SendFile instead, which retries once after a console countdown. The extension
 * and data connection loops run the cmdlet's hook scripts before and after each item and collect
 * Done or Failed results. An app hash is stored by splitting its JSON into chunks held in the
 * ImageDescription EXIF tag of copies of LOGO.jpg, which are uploaded as app media and later read
 * back in order.
 */
using ExifLibrary;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QopsModule.Dtos;
using QopsModule.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace QopsModule.Helpers
{
    public class QlikSaasHelper : IQopsHelper
    {
        /// <summary>
        /// Sent as the bearer token by CreateRequest, SendFile and GetCurrentUserId.
        /// </summary>
        private readonly string _apiKey;
        
        /// <summary>
        /// Base URL for all endpoints; each request builder trims its trailing slash before
        /// appending the path.
        /// </summary>
        private readonly string _serverUrl;
        
        /// <summary>
        /// Cmdlet is kept for its HookHelper, used in the create loops, and for the module path
        /// that GetAppHashContentEntries uses to find LOGO.jpg.
        /// </summary>
        public QlikSaasHelper(QopsConfig config, Logger logger, QopsCmdlet cmdlet)
        {
            Logger = logger;
            _serverUrl = config.SenseUrl;
            _apiKey = config.ApiKey;
            Cmdlet = cmdlet;
        }
        
        public Logger Logger { get; set; }
        private QopsCmdlet Cmdlet { get; set; }
        
        /// <summary>
        /// Filled by GetSpace with the full space list on its first call, then extended one space
        /// at a time on misses; nothing clears it. GetSpaceId does not use it.
        /// </summary>
        private List<Space> _qrsSpacesCache = new List<Space>();
        
        /// <summary>
        /// MakeRequest unwraps the response's "data" property when present, so the body
        /// deserializes straight into the created app.
        /// </summary>
        public Qlik.Engine.IAppIdentifier CreateAppWithName(string name, Qlik.Engine.QcsLocation qcsLocation)
        {
            var r = MakeRequest(_serverUrl, "/api/v1/apps", "", "POST", "{\"attributes\":{ \"name\":\"" + name + "\"}}");
            var obj = JsonConvert.DeserializeObject<QlikSaasApp>(r.Body);
            
            return new Qlik.Engine.AppIdentifier
            {
                AppId = obj.attributes.id,
                AppName = obj.attributes.name
            };
        }

        /// <summary>
        /// Returns null, not an empty list, when there is nothing to create. An extension whose
        /// name already exists is not uploaded but still counts as Done.
        /// </summary>
        public List<ExtensionResult> CreateExtensions(IEnumerable<QopsExtension> extensions)
        {
            if (!extensions.Any())
                return null;

            // The existing list is fetched once, before the loop, so two input entries with the
            // same new name are both uploaded.
            var existExts = GetExtensions();
            Logger.LogInformation("Creating " + extensions.Count() + " extension");
            var result = new List<ExtensionResult>();
            foreach (var ext in extensions)
            {
                var extension = ext as QlikSaasExtensionWithFile;
                
                Cmdlet.HookHelper.StartBeforeScriptInLoop(extension.GetDictionary(null, null));

                try
                {
                    // The using block disposes the file stream even when the upload throws.
                    using (extension.File)
                    {
                        if (!existExts.Any(x => x.Name == extension.Extension.Name))
                        {
                            Logger.LogInformation("Uploading extension: " + extension.Extension.Name);
                            // The whole stream is read into memory and sent as a zip body through
                            // SendFile, which retries once on a WebException.
                            SendFile(_serverUrl, "/api/v1/extensions", "", (new System.IO.BinaryReader(extension.File)).ReadBytes((int)extension.File.Length), "POST");
                        }
                        extension.File.Close();
                    }
                }
                catch (WebException wex)
                {
                    Logger.LogDebug(wex);
                    Logger.LogError(wex.Message);
                    // SendFile rethrows the WebException from its last try, so the HTTP status is
                    // read here to add a hint about rights on 403.
                    var statuscode = ((HttpWebResponse)wex.Response).StatusCode;
                    if (statuscode == HttpStatusCode.Forbidden)
                        Logger.LogError("Check if you have rights to create extension");

                    Logger.LogInformation("Can't create: " + extension.Name);
                    result.Add(extension.GetActionResult("Failed"));

                    Cmdlet.HookHelper.StartAfterScriptInLoop(extension.GetDictionary(null, "Failed"));
                    
                    // Skips the Done result below; the after-hook has already run with Failed.
                    continue;
                }
                catch (Exception e)
                {
                    Logger.LogError(e.Message);
                    Logger.LogDebug(e);
                    Logger.LogInformation("Can't create: " + extension.Name);
                    result.Add(extension.GetActionResult("Failed"));
                    
                    Cmdlet.HookHelper.StartAfterScriptInLoop(extension.GetDictionary(null, "Failed"));

                    continue;
                }
                result.Add(extension.GetActionResult("Done"));
                
                Cmdlet.HookHelper.StartAfterScriptInLoop(extension.GetDictionary(null, "Done"));
            };
            return result;
        }

        public QlikSaasApp GetAppById(string appId)
        {
            var r = MakeRequest(_serverUrl, "/api/v1/apps/" + appId, "", "GET");
            return JsonConvert.DeserializeObject<QlikSaasApp>(r.Body);
        }

        /// <summary>
        /// An unknown space name makes id null, and the string concatenation then sends an empty
        /// spaceId.
        /// </summary>
        public void SetAppSpace(string appId, string spaceName)
        {
            var id = GetSpaceId(spaceName);
            MakeRequest(_serverUrl, "/api/v1/apps/" + appId + "/space", "", "PUT", "{ \"spaceId\": \"" + id + "\" }");

        }

        /// <summary>
        /// Gives the id of the published app.
        /// </summary>
        public string Publish(string appId, string spaceName, string appName, bool removeArtefacts)
        {
            // The space is resolved by name from the full space list on every call.
            var id = GetSpaceId(spaceName);
            // moveApp is false and originAppId is the source id, so the source app stays where it
            // is unless removeArtefacts deletes it below.
            var r = MakeRequest(_serverUrl, "/api/v1/apps/" + appId + "/publish", "", "POST",
                "{\r\n  \"data\": \"source\",\r\n  \"moveApp\": false,\r\n  \"spaceId\": \"" + id + "\",\r\n  \"attributes\": {\r\n    \"name\": \"" + appName + "\",\r\n    \"description\": \"\"\r\n  },\r\n \"originAppId\": \"" + appId + "\"\r\n}");

            // Deletion only happens after the publish call returned, because MakeRequest throws on
            // an error response.
            if (removeArtefacts)
            {
                DeleteApp(appId);
            }
            // The response text was read before the delete, so deleting the source does not affect
            // the returned id; the result is null if the body has no attributes.
            return JsonConvert.DeserializeObject<QlikSaasApp>(r.Body)?.attributes?.id;
        }

        /// <summary>
        /// Publishes over the existing app targetAppId with a PUT; unlike Publish, no space lookup
        /// is made and nothing is returned.
        /// </summary>
        public void PublishWithReplace(string appId, string appName, bool removeArtefacts, string targetAppId)
        {
            MakeRequest(_serverUrl, "/api/v1/apps/" + appId + "/publish", "", "PUT",
                "{\"targetId\":\"" + targetAppId + "\",\"checkOriginAppId\":false,\"attributes\":{\"name\":\"" + appName + "\",\"description\":\"desc\"},\"data\":\"target\"}");
            if (removeArtefacts)
            {
                DeleteApp(appId);
            }
        }

        /// <summary>
        /// Builds its own request with redirects disabled, because the id is taken from the last
        /// path segment of the response's Location header rather than from a body; a response
        /// without that header makes Split throw.
        /// </summary>
        public string GetCurrentUserId()
        {
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(_serverUrl.TrimEnd('/') + "/api/v1/users/me");
            httpWebRequest.Method = "GET";
            httpWebRequest.Headers.Add("Authorization", "Bearer " + _apiKey);
            httpWebRequest.AllowAutoRedirect = false;
            using (WebResponse response = httpWebRequest.GetResponse())
            {
                return response.Headers["Location"].Split('/').Last();
            }
        }

        /// <summary>
        /// Each connection is deleted by name if it exists, then created again from its serialized
        /// form. The step variable records which of the two failed, for the log messages.
        /// </summary>
        public List<ExtensionResult> CreateDataConnections(IEnumerable<QlikSaasDataConnection> qrsDataConnections, string sortFilter)
        {
            if (!qrsDataConnections.Any())
                return null;

            Logger.LogInformation("Creating " + qrsDataConnections.Count() + " data connection");
            // Each sorted item is cast to QrsDataConnectionFull before serialization.
            var sorted = QlikSenseBaseOutputNoId.Sort(qrsDataConnections, sortFilter, Logger).Select(x => (QrsDataConnectionFull) x);

            var result = new List<ExtensionResult>();
            foreach (var dataConnection in sorted)
            {
                Cmdlet.HookHelper.StartBeforeScriptInLoop(dataConnection.GetDictionary(null, null));

                // The list is fetched again on every pass, so a connection created earlier in this
                // loop is seen; a duplicate name in the input deletes and recreates it.
                var senseDataConnections = GetDataConnectionsNames();
                var existDataConnections = senseDataConnections.Where(x => x.Name.Equals(dataConnection.Name));

                Logger.LogInformation("Data connection " + dataConnection.Name);
                
                var step = "delete";
                try
                {
                    // Only the first match is deleted; further connections with the same name are
                    // left in place.
                    if (existDataConnections.Any())
                    {
                        Logger.LogDebug("/qrs/dataconnection/" + existDataConnections.First().Id);
                        MakeRequest(_serverUrl, "/api/v1/data-connections/" + existDataConnections.First().Id, "",
                            "DELETE");
                    }

                    step = "create";
                    MakeRequest(_serverUrl, "/api/v1/data-connections", "", "POST", JsonConvert.SerializeObject(dataConnection));

                    result.Add(dataConnection.GetActionResult("Done"));
                    
                    Cmdlet.HookHelper.StartAfterScriptInLoop(dataConnection.GetDictionary(null, "Done"));
                }
                catch (WebException wex)
                {
                    Logger.LogDebug(wex);
                    Logger.LogError(wex.Message);
                    var statuscode = ((HttpWebResponse)wex.Response).StatusCode;
                    if (statuscode == HttpStatusCode.Forbidden)
                        Logger.LogError("Check if you have rights to " + step + " data connections");
                    
                    Logger.LogInformation("Can't " + step + ": "+ dataConnection.Name);
                    result.Add(dataConnection.GetActionResult("Failed"));

                    Cmdlet.HookHelper.StartAfterScriptInLoop(dataConnection.GetDictionary(null, "Failed"));
                }
                catch (Exception e)
                {
                    Logger.LogError(e.Message);
                    Logger.LogDebug(e);
                    Logger.LogInformation("Can't " + step + ": " + dataConnection.Name);
                    result.Add(dataConnection.GetActionResult("Failed"));

                    Cmdlet.HookHelper.StartAfterScriptInLoop(dataConnection.GetDictionary(null, "Failed"));
                }
            };
            return result;
        }

        public void ChangeAppOwner(string appId, string appOwnerId, string currentUserId)
        {
            try
            {
                // Ownership changes only when an owner other than the current user is set. The app
                // is then assigned to that owner. Any failure is logged, not thrown.
                if (!string.IsNullOrEmpty(appOwnerId) && appOwnerId != currentUserId)
                {
                    MakeRequest(_serverUrl, "/api/v1/apps/" + appId + "/owner", "", "PUT",
                        "{\r\n  \"ownerId\": \"" + appOwnerId + "\"\r\n}");
                }
            }
            catch
            {
                Logger.LogInformation("Can`t change app owner. Please, check if you have rights to do it.");
            }
        }
        /// <summary>
        /// Any failure is swallowed and yields null, so callers must check for null.
        /// </summary>
        public IEnumerable<QlikSaasUser> GetUsers()
        {
            try
            {
                var r = MakeRequest(_serverUrl, "/api/v1/users", "", "GET");
                return JsonConvert.DeserializeObject<IEnumerable<QlikSaasUser>>(r.Body);
            }
            catch
            {
                Logger.LogInformation("Can`t get users");
                return null;
            }
            
        }

        /// <summary>
        /// Failures propagate as the plain Exception thrown by MakeRequest.
        /// </summary>
        public void DeleteApp(string appId)
        {
            MakeRequest(_serverUrl, "/api/v1/apps/" + appId, "", "DELETE");
        }

        /// <summary>
        /// Paging is handled inside MakeRequest, so the result holds every page of apps.
        /// </summary>
        public IEnumerable<QlikSaasApp> GetApps()
        {
            var r = MakeRequest(_serverUrl, "/api/v1/apps/", "", "GET");
            return JsonConvert.DeserializeObject<IEnumerable<QlikSaasApp>>(r.Body);
        }

        /// <summary>
        /// Apps and items are each fetched once; every app is then opened through the engine
        /// location only to read its last reload time.
        /// </summary>
        public IEnumerable<SenseAppInfo> GetAllSenseAppsInfo(Qlik.Engine.QcsLocation location)
        {
            var apps = GetApps();
            var items = GetItems();
            var result = new List<SenseAppInfo>();
            foreach (var app in apps)
            {
                // The app handle is disposed after each entry, so only one app is open at a time.
                using (var qsApp = location.App(app.attributes.id, null, true))
                {
                    result.Add(new SenseAppInfo
                    {
                        Id = app.attributes.id,
                        Name = app.attributes.name,
                        Owner = new QopsOwner
                        {
                            name = app.attributes.owner,
                            ownerId = app.attributes.ownerId
                        },
                        Stream = string.IsNullOrEmpty(app.attributes?.spaceId) ? "" : GetSpace(app.attributes.spaceId).name,
                        Published = !string.IsNullOrEmpty(app.attributes.publishTime),
                        FileSize =  items.FirstOrDefault(x => x.resourceAttributes?._resourcetype == "app" && x?.resourceAttributes.id == app.attributes.id)?.resourceSize.appFile ?? 0,
                        LastReloadTime = IAppIdExtensions.ParseDate(qsApp.GetAppProperties().LastReloadTime)
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the first space whose name matches exactly, or null; the full list is fetched on
        /// every call.
        /// </summary>
        public string GetSpaceId(string spaceName)
        {
            var result = GetSpaces().FirstOrDefault(x => x.name == spaceName);
            return result?.id;
        }

        public IEnumerable<Space> GetSpaces()
        {
            var r = MakeRequest(_serverUrl, "/api/v1/spaces", "", "GET");
            return JsonConvert.DeserializeObject<IEnumerable<Space>>(r.Body);
        }

        public IEnumerable<QlikSaasItem> GetItems()
        {
            var r = MakeRequest(_serverUrl, "/api/v1/items", "", "GET");
            return JsonConvert.DeserializeObject<IEnumerable<QlikSaasItem>>(r.Body);
        }

        public IEnumerable<Space> GetManagedSpaces()
        {
            // The type is compared after ToLower, so "Managed" and "managed" both match.
            return GetSpaces().Where(x => x.type.ToLower() == "managed");
        }

        public IEnumerable<Space> GetSharedSpaces()
        {
            return GetSpaces().Where(x => x.type.ToLower() == "shared");
        }

        /// <summary>
        /// An empty space list leaves the cache empty, so the full list is fetched again on the
        /// next call.
        /// </summary>
        public Space GetSpace(string id)
        {
            if (_qrsSpacesCache.Count == 0)
            {
                var spaces = GetSpaces();
                Logger.LogDebug(spaces);
                _qrsSpacesCache.AddRange(spaces);
            }
            var space = _qrsSpacesCache.FirstOrDefault(x => x.id == id);
            if (space != null) return space;

            // A space missing from the cache, for example one created after the first load, is
            // fetched by id and appended.
            var r = MakeRequest(_serverUrl, "/api/v1/spaces/" + id, "", "GET");
            var result = JsonConvert.DeserializeObject<Space>(r.Body);
            _qrsSpacesCache.Add(result);
            return result;
        }

        public void RemoveApp(string appId)
        {
            try
            {
                // Unlike DeleteApp, this call sits in a handler that turns a 403 WebException into
                // a message about rights.
                MakeRequest(_serverUrl, "/api/v1/apps/" + appId, "", "DELETE");

            }
            catch (WebException wex)
            {
                Logger.LogDebug(wex);
                var statuscode = ((HttpWebResponse)wex.Response).StatusCode;
                if (statuscode == HttpStatusCode.Forbidden)
                    throw new Exception("Can`t remove app " + appId + ". Check if you have rights to remove it.");
                throw wex;
            }
        }

        /// <summary>
        /// Creates a managed space; any failure, such as an existing name, is only logged at debug
        /// level.
        /// </summary>
        public void CreateSpace(string name)
        {
            try
            {
                MakeRequest(_serverUrl, "/api/v1/spaces/", "", "POST",
                "{\r\n  \"name\": \"" + name + "\",\r\n  \"type\": \"managed\",\r\n  \"description\": \"\"\r\n}"); ;
            }
            catch(Exception e)
            {
                Logger.LogDebug(e);
            }
        }

        public IEnumerable<QlikSaasExtension> GetExtensions()
        {
            var r = MakeRequest(_serverUrl, "/api/v1/extensions", "", "GET");
            return JsonConvert.DeserializeObject<IEnumerable<QlikSaasExtension>>(r.Body);
        }

        /// <summary>
        /// Only extensions whose names appear in extensionNames are kept; each file is then
        /// downloaded by id.
        /// </summary>
        public IEnumerable<QopsExtension> GetExtensionsInfo(string[] extensionNames)
        {
            var extensions = GetExtensions().Where(x => extensionNames.Contains(x.Name));

            var result = new List<QlikSaasExtensionWithFile>();
            foreach (var extension in extensions)
            {
                var r = MakeRequest(_serverUrl, "/api/v1/extensions/" + extension.id + "/file", "", "GET");
                // Original is the rewound, in-memory response stream; CreateExtensions disposes it
                // later through its using block.
                result.Add(new QlikSaasExtensionWithFile { Extension = extension, File = r.Original });
            }
            return result;
        }

        /// <summary>
        /// A null body is passed on as a null byte array, so CreateRequest sends no content.
        /// </summary>
        public RequestDto MakeRequest(string url, string endpoint, string param = "", string method = "GET", string body = null)
        {
            Logger.LogDebug("Executing " + method + " request: Url: " + url + ", Endpoint: " + endpoint + ", Param: " + param + ". Body: " + body);
            if (body == null)
            {
                return MakeRequest(url, endpoint, param, method, (byte[])null);
            }
            else
            {
                // The body text is encoded with Encoding.Default before sending.
                return MakeRequest(url, endpoint, param, method, Encoding.Default.GetBytes(body));
            }
        }

        /// <summary>
        /// Sets process-wide ServicePointManager options on every call, so they apply to all later
        /// requests in the process.
        /// </summary>
        private HttpWebRequest CreateRequest(string url, string endpoint, string param, string method, byte[] body)
        {
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            url = url.TrimEnd('/');
            endpoint = endpoint.TrimStart('/');
            var requestUrl = url + "/" + endpoint + "?" + param;
            // An empty endpoint, as on redirects and next-page links, avoids a trailing "/" before
            // the query.
            if (endpoint == "") requestUrl = url + "?" + param;
            requestUrl = requestUrl.TrimEnd('?');
            var req = (HttpWebRequest)WebRequest.Create(requestUrl);
            req.Method = method;
            // Redirects are not followed automatically, so MakeRequest can repeat a 308 itself.
            req.AllowAutoRedirect = false;
            req.Accept = "application/json";

            req.Headers.Add("Authorization", "Bearer " + _apiKey);

            // The body is written here, before the response is requested, and only for methods
            // other than GET and DELETE with a non-empty body; otherwise ContentLength is 0.
            if (!(new string[] { "GET", "DELETE" }.Contains(method.ToUpper())) && (body != null) && (body.Length>0))
            {
                req.ContentLength = body.Length;

                using (var stream = req.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            else
            {
                req.ContentLength = 0;
            }

            req.ContentType = "application/json";
            return req;
        }

        /// <summary>
        /// Buffers the whole response in memory so the raw stream can be returned while its text is
        /// also parsed.
        /// </summary>
        public RequestDto MakeRequest(string url, string endpoint, string param, string method, byte[] body)
        {
            var req = CreateRequest(url, endpoint, param, method, body);

            try
            {
                using (var resp = (HttpWebResponse)req.GetResponse())
                using (var s = resp.GetResponseStream())
                {
                    var strm = new MemoryStream();
                    s.CopyTo(strm);
                    s.Close();
                    strm.Position = 0;

                    string r;
                    // On a 308 the request is repeated at the Location header with the same method
                    // and param but no body, and only that response's text is kept.
                    if (resp.StatusCode == HttpStatusCode.PermanentRedirect)
                        r = MakeRequest(resp.Headers["Location"], "", param, method).Body;
                    else
                        r = new StreamReader(strm).ReadToEnd();

                    
                    Logger.LogDebug(string.Format("Response: Status: {0} Body:{1}", resp.StatusCode, r));
                    strm.Position = 0;

                    string result;
                    // When both "data" and "links" are present, "data" becomes the body and any
                    // next page is appended. When only "data" is present it is returned alone;
                    // otherwise the raw text is kept.
                    if (resp.ContentType.StartsWith("application/json") && !string.IsNullOrEmpty(r))
                    {
                        var dataProperty = JObject.Parse(r)?["data"];
                        var linksProperty = JObject.Parse(r)?["links"];
                        if (linksProperty != null && linksProperty.Type != JTokenType.Null && dataProperty != null && dataProperty.Type != JTokenType.Null)
                        {
                            var nextLinkProperty = linksProperty?["next"];
                            result = dataProperty.ToString();
                            if (nextLinkProperty != null && nextLinkProperty.Type != JTokenType.Null)
                            {
                                // Serializing the href token gives a quoted JSON string, and
                                // trimming the quotes leaves the plain URL.
                                string nextUrl = JsonConvert.SerializeObject(nextLinkProperty?["href"]).Trim(new char[] { '"' });
                                // Each next-page request runs this same method, so later pages
                                // merge recursively. For example, page 1 data [a,b] and a next
                                // page whose data is [c] give [a,b,c].
                                string nextItems = MakeRequest(nextUrl.Split('?')[0], "", nextUrl.Split('?')[1]).Body;

                                JArray arrayNext = JArray.Parse(nextItems);
                                JArray arrayCurrent = JArray.Parse(result);
                                // JArray.Merge by default concatenates arrays, appending the next
                                // page's items after the current ones.
                                arrayCurrent.Merge(arrayNext);

                                result = arrayCurrent.ToString();
                            }
                        }
                        else
                            result = (dataProperty != null)? dataProperty.ToString(): r;
                    }
                    else
                        result = r;

                    // Original holds the raw response bytes rewound to 0, with no unwrapping,
                    // while Body holds the unwrapped text. After a redirect, Original is the
                    // redirect response and Body comes from the target.
                    return new RequestDto { StatusCode = (int)resp.StatusCode, Original = strm, Body = result };
                }
            }
            catch (WebException wex)
            {
                // Every WebException leaves this method as a plain Exception carrying the status
                // and response text.
                throw new Exception(string.Format("Status: {0}. Response: {1}", wex.Status, (new StreamReader(wex.Response.GetResponseStream())).ReadToEnd()));
            }
        }

        internal IEnumerable<Qlik.Engine.IAppIdentifier> GetAppIdentifiers()
        {
            var r = MakeRequest(_serverUrl, "/api/v1/apps", "", "GET");
            var apps = JsonConvert.DeserializeObject<IEnumerable<QlikSaasApp>>(r.Body);
            // The Select is lazy, so the identifiers are built only when the caller enumerates
            // them.
            return apps.Select(x => new Qlik.Engine.AppIdentifier { AppId = x.attributes.id, AppName = x.attributes.name });
        }

        /// <summary>
        /// Any failure, including an error status, which MakeRequest turns into an exception,
        /// returns false.
        /// </summary>
        internal bool HasAppWithId(string appId)
        {
            try
            {
                var r = MakeRequest(_serverUrl, "/api/v1/apps/" + appId, "", "GET");
                if (r.StatusCode == 404) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the summary list, which supplies names and ids for the lookups in
        /// CreateDataConnections.
        /// </summary>
        public IEnumerable<QlikSaasDataConnection> GetDataConnectionsNames()
        {
            var r = MakeRequest(_serverUrl, "/api/v1/data-connections", "", "GET");
            return JsonConvert.DeserializeObject<QlikSaasDataConnection[]>(r.Body);
        }

        public IEnumerable<QlikSenseBaseOutput> GetExtensionsNames()
        {
            var r = MakeRequest(_serverUrl, "/api/v1/extensions", "", "GET");

            return JsonConvert.DeserializeObject<IEnumerable<QlikSenseBaseOutput>>(r.Body);

        }

        /// <summary>
        /// A null name array selects every connection. Each selected one is then fetched again by
        /// id for its full definition, in sortFilter order.
        /// </summary>
        public IEnumerable<QlikSaasDataConnection> GetDataConnectionsInfo(string sortFilter, params string[] dataConnectionNames)
        {
            Logger.LogInformation("Getting data connections...");
            Logger.LogInformation("Searching for: " + string.Join(", ", dataConnectionNames ?? Array.Empty<string>()));
            var r = MakeRequest(_serverUrl, "/api/v1/data-connections", "", "GET");

            var fetched = JsonConvert.DeserializeObject<QlikSaasDataConnection[]>(r.Body);
            Logger.LogInformation("Found: " + string.Join(", ", fetched.Select(x => x.Name)));
            // dataConnectionNames == null means no filtering; an empty array matches nothing.
            var dataConnections = fetched.Where(x => dataConnectionNames == null || dataConnectionNames.Contains(x.Name)).Distinct();

            Logger.LogInformation(string.Format("Found {0} data connections", dataConnections.Count()));

            var result = new List<QlikSaasDataConnection>(dataConnections.Count());
            var counter = 0;

            var sorted = QlikSenseBaseOutputNoId.Sort(dataConnections, sortFilter, Logger);

            foreach (var info in sorted)
            {
                // The counter gives progress such as "[2/5]", with the total taken from the
                // filtered set.
                Logger.LogInformation(string.Format("[{0}/{1}] Getting data connection {2}", ++counter, dataConnections.Count(), info.Name));
                // With duplicate names, every entry resolves to the id of the first match.
                var response = MakeRequest(_serverUrl, "/api/v1/data-connections/" + dataConnections.First(x => x.Name == info.Name).Id, "", "GET");
                var item = JsonConvert.DeserializeObject<QlikSaasDataConnection>(response.Body);
                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Returns null on any failure; GetAppHashFromQlik relies on this to stop at the first
        /// missing file.
        /// </summary>
        public Stream GetStaticContentFromUrl(string url)
        {
            try
            {
                var r = MakeRequest(_serverUrl, url, "", "GET");
                return r.Original;
            }
            catch(Exception e)
            {
                Logger.LogDebug(e);
                return null;
            }
        }

        /// <summary>
        /// Requests a full reload and does not wait for it to finish; failures are only logged at
        /// debug level.
        /// </summary>
        public void ReloadApp(string id)
        {
            try
            {
                MakeRequest(_serverUrl, "/api/v1/reloads", "", "POST",
                    "{\r\n  \"appId\": \"" + id + "\",\r\n  \"partial\": false\r\n}");
            }
            catch(Exception e)
            {
                Logger.LogDebug(e);
            }
        }

        public void UploadStaticContent(string appid, QsContentLibraryEntry content)
        {
            var cs = new MemoryStream();
            content.Content.CopyTo(cs);
            // For "_self" content a name such as "\appcontent\LOGO0.jpg" becomes
            // "/appcontent/LOGO0.jpg" and then "/LOGO0.jpg", so the leading slash joins it to
            // ".../media/files".
            var path = content.Name.Replace('\\', '/');
            if (content.Location == "_self")
            {
                path = path.Replace("appcontent/", "");
            }
            Logger.LogInformation("Sending appcontent to: " + path);
            try
            {
                // Any existing file at the path is deleted first, and a failure here, such as the
                // file not existing, is ignored.
                MakeRequest(_serverUrl, "/api/v1/apps/" + appid + "/media/files" + path, "", "DELETE");
            }
            catch { }
            try
            {
                 // Uploads through SendFile, so one failed attempt is retried after the countdown.
                 SendFile(_serverUrl, "/api/v1/apps/" + appid + "/media/files" + path,
                  "", cs.ToArray(), "PUT");
            }
            catch(Exception) 
            {
                Logger.LogInformation("Cant write library content");
            }
            finally
            {
                // The caller's content stream is closed whether or not the upload succeeded.
                content.Content.Close();
            }
        }

        /// <summary>
        /// Splits the serialized hash into chunks and writes each one into the ImageDescription tag
        /// of a copy of LOGO.jpg, named LOGO0.jpg, LOGO1.jpg and so on under a per-user temp
        /// folder.
        /// </summary>
        public IEnumerable<QsContentLibraryEntry> GetAppHashContentEntries(AppHash appHash)
        {

            var tempDir = StringExtensions.Cd(Path.GetTempPath(), "QOps_" + Environment.UserName);
            if (!Directory.Exists(tempDir))
            {
                Directory.CreateDirectory(tempDir);
            }
            var result = new List<QsContentLibraryEntry>();

            var str = JsonConvert.SerializeObject(appHash);

            var moduleFolder = Path.GetDirectoryName(Cmdlet.MyInvocation.MyCommand.Module.Path);
            var src = ImageFile.FromFile(Path.Combine(moduleFolder, "LOGO.jpg"));

            // 0xFC00 is 64512 characters per chunk. A 130000-character hash gives ceil(130000 /
            // 64512) = 3 chunks of 64512, 64512 and 976.
            var chunkSize = 0xFC00;
            var chunks = (int)Math.Ceiling(str.Length / (double)chunkSize);
            for (var i = 0; i < chunks; i++)
            {
                var start = i * chunkSize;
                var length = Math.Min(chunkSize, str.Length - start);

                var textPart = str.Substring(start, length);

                var fileName = string.Format("LOGO{0}.jpg", i);
                var tempFile = StringExtensions.Cd(tempDir, fileName);

                if (File.Exists(tempFile))
                {
                    File.Delete(tempFile);
                }
               
                // The same image object is reused, so the tag is added once and then overwritten
                // for each later chunk.
                var uniqueTag = src.Properties.FirstOrDefault(p => p.Name == nameof(ExifTag.ImageDescription));

                if (uniqueTag == null)
                {
                    src.Properties.Add(ExifTag.ImageDescription, textPart);
                }
                else
                {
                    uniqueTag.Value = textPart;
                }

                src.Save(tempFile);

                // Each file is read back into memory, so the entry does not depend on the temp
                // file afterwards.
                result.Add(new QsContentLibraryEntry
                {
                    Content = new MemoryStream(System.IO.File.ReadAllBytes(tempFile)),
                    Location = "_self",
                    Name = string.Format("\\appcontent\\LOGO{0}.jpg", i)
                });
            }
            return result;
        }

        public string GetAppHashFromStream(Stream stream)
        {
            var img = ImageFile.FromStream(stream);
            // Returns null when the image has no ImageDescription tag.
            return img.Properties.FirstOrDefault(x => x.Name == nameof(ExifTag.ImageDescription))?.Value.ToString();
        }

        /// <summary>
        /// Reads LOGO0.jpg up to LOGO9.jpg in order and stops at the first one that cannot be
        /// fetched. At most ten chunks, 645120 characters, are read back, and an app with no files
        /// gives an empty string.
        /// </summary>
        public string GetAppHashFromQlik(string appId)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < 10; i++)
            {
                var url = $"/api/v1/apps/_self/media/files/LOGO{i}.jpg";
                using (var f = GetStaticContentFromUrl(url.Replace("_self", appId)))
                {
                    if (f != null)
                    {
                        sb.Append(GetAppHashFromStream(f));
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Sends the raw bytes with content type application/zip and, unlike CreateRequest, leaves
        /// redirect handling at the default.
        /// </summary>
        private RequestDto SendFile(string url, string endpoint, string param, byte[] body, string method = "POST")
            {
            url = url.TrimEnd('/');
            endpoint = endpoint.TrimStart('/');
            // Each try sends a new request with the body. After the first failure the call waits
            // about 31 seconds (the countdown runs from 30 down to 0) before the second try. The
            // second failure is rethrown.
            var tries = 2;
            var result = new RequestDto();
            for (int i = 1; i <= tries; i++)
            {
                try
                {
                    var request = (HttpWebRequest)WebRequest.Create(url + "/" + endpoint + "?" + param);
                    request.Method = method;
                    request.Accept = "application/json";

                    request.Headers.Add("Authorization", "Bearer " + _apiKey);
                    request.ContentType = "application/zip";
                    request.ContentLength = body.Length;
                    using (var requestStream = request.GetRequestStream())
                        requestStream.Write(body, 0, body.Length);

                    using (var resp = (HttpWebResponse)request.GetResponse())
                    {
                        var s = resp.GetResponseStream();
                        var strm = new MemoryStream();
                        s.CopyTo(strm);
                        s.Close();
                        strm.Position = 0;

                        var r = new StreamReader(strm).ReadToEnd();

                        strm.Position = 0;

                        result = new RequestDto { StatusCode = (int)resp.StatusCode, Original = strm, Body = r };
                        break;
                    }
                }
                catch(WebException wex)
                {
                    // Only a WebException triggers the retry; any other exception leaves at once.
                    if (i == tries)
                        throw wex;
                    Logger.LogInformation("Please, wait 30 seconds due to max upload limit");
                    
                    Countdown(30);
                }
            }
            return result;
        }

        /// <summary>
        /// Blocks the calling thread one second per step and writes straight to the console with a
        /// carriage return, so the count rewrites one line.
        /// </summary>
        static void Countdown(int seconds)
        {
            for (int i = seconds; i >= 0; i--)
            {
                Console.Write($"\rTime left: {i} seconds ");
                System.Threading.Thread.Sleep(1000);
            }
        }

        public string CopyApp(string id)
        {
            // CreateRequest trims leading slashes, so an endpoint without one builds the same URL.
            var r = MakeRequest(_serverUrl, "api/v1/apps/" + id + "/copy", "", "POST");
            var app = JsonConvert.DeserializeObject<QlikSaasApp>(r.Body);
            // The result is null if the response holds no app.
            return app?.attributes?.id;
        }
    }
}
