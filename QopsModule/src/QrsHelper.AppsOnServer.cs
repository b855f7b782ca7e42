using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using Qlik.Engine;

namespace QopsModule
{
    /// <summary>
    /// Apps on the server: copy, replace, QVF files, removal, sessions (reloads: QrsHelper.Tasks.cs).
    /// </summary>
    public partial class QrsHelper
    {
        /// <summary>
        /// Copies the app under the name given; gives the copy's id.
        /// </summary>
        public string CopyApp(string appId, string name)
        {
            var copy = Request(HttpMethod.Post, $"app/{appId}/copy?name={Uri.EscapeDataString(name)}");
            return (string)copy["id"];
        }

        /// <summary>
        /// The target app takes the content of the app appId and keeps its id, name, owner and
        /// stream; removeArtefacts then deletes the app appId.
        /// </summary>
        public void ReplaceApp(string appId, string targetAppId, bool removeArtefacts)
        {
            Request(HttpMethod.Put, $"app/{appId}/replace?app={targetAppId}");
            if (removeArtefacts)
            {
                RemoveApp(appId);
            }
        }

        public void RemoveApp(string appId)
        {
            Send(HttpMethod.Delete, "app/" + appId).Dispose();
        }

        /// <summary>
        /// Uploads a QVF file as a new app named name, without its data when noData.
        /// </summary>
        public QopsActionResult UploadQVF(byte[] content, string name, bool noData)
        {
            var file = new ByteArrayContent(content);
            file.Headers.ContentType = new MediaTypeHeaderValue("application/vnd.qlik.sense.app");
            using (var response = Send(HttpMethod.Post, $"app/upload?name={Uri.EscapeDataString(name)}&keepData={!noData}", file))
            {
                var text = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
                var app = JToken.Parse(text);
                return new QopsActionResult { Id = (string)app["id"], Name = (string)app["name"], Status = "Done" };
            }
        }

        /// <summary>
        /// Exports each app (without data when noData) and writes it to folderPath as
        /// "&lt;app name&gt;.qvf", the name made safe for a file.
        /// </summary>
        public IEnumerable<QopsActionResult> GetAndSaveQVFFile(IEnumerable<IAppIdentifier> appIdentifiers, bool noData, string folderPath)
        {
            var results = new List<QopsActionResult>();
            Directory.CreateDirectory(folderPath);
            foreach (var app in appIdentifiers)
            {
                var export = Request(HttpMethod.Post, $"app/{app.AppId}/export/{Guid.NewGuid()}?skipData={noData}");
                using (var response = Send(HttpMethod.Get, ".." + (string)export["downloadPath"]))
                {
                    var path = Path.Combine(folderPath, QsFileAdapter.GetSafeFilename(app.AppName) + ".qvf");
                    File.WriteAllBytes(path, response.Content.ReadAsByteArrayAsync().Result);
                    Logger.LogInformation("Saved " + path);
                    results.Add(new QopsActionResult { Id = app.AppId, Name = app.AppName, Status = "Done" });
                }
            }
            return results;
        }

        /// <summary>
        /// Ends the signed-in user's proxy sessions.
        /// </summary>
        public void CleanSessions()
        {
            var sessions = Request(HttpMethod.Delete, ProxyUser);
            Logger.LogInformation($"Sessions ended: {sessions.Count()}");
        }
    }
}
