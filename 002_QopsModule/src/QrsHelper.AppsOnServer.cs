using System;
using System.Collections.Generic;
using System.Net.Http;
using Qlik.Engine;

namespace QopsModule
{
    /// <summary>
    /// Apps on the server: copy, replace, QVF files, removal, sessions (reloads: QrsHelper.Tasks.cs).
    /// </summary>
    public partial class QrsHelper
    {
        private const string AppsOnServer = "Qlik Sense mode, apps on the server";

        /// <summary>
        /// Copies the app under the name given; gives the copy's id.
        /// </summary>
        public string CopyApp(string appId, string name) => (string)Request(HttpMethod.Post, $"app/{appId}/copy?name={Uri.EscapeDataString(name)}")["id"];
        public void ReplaceApp(string appId, string targetAppId, bool removeArtefacts) => throw Later(AppsOnServer);
        public void RemoveApp(string appId) => throw Later(AppsOnServer);
        public QopsActionResult UploadQVF(byte[] content, string name, bool noData) => throw Later(AppsOnServer);
        public IEnumerable<QopsActionResult> GetAndSaveQVFFile(IEnumerable<IAppIdentifier> appIdentifiers, bool noData, string folderPath) => throw Later(AppsOnServer);
        public void CleanSessions() => throw Later(AppsOnServer);
    }
}
