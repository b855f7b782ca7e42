using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using QopsModule.Dtos;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// Static content of apps, and the app hash that build diffs keep there (IQopsHelper).
    /// </summary>
    public partial class QrsHelper
    {
        /// <summary>
        /// The file at url, a path on the server such as /appcontent/{app id}/{name}, read whole;
        /// null when the server has none. Certificate sign-in reads it at SenseUrl, the others
        /// through the proxy (SenseUrl plus Prefix).
        /// </summary>
        public Stream GetStaticContentFromUrl(string url)
        {
            var root = _config.QlikSenseAuthMode == QlikSenseAuthMode.Certificate ? _config.SenseUrl.TrimEnd('/') : _baseUrl.Substring(0, _baseUrl.Length - "/qrs/".Length);
            using (var response = _client.Send(new HttpRequestMessage(HttpMethod.Get, root + url)))
            {
                if (!response.IsSuccessStatusCode)
                {
                    return null;
                }
                var stream = new MemoryStream();
                response.Content.ReadAsStream().CopyTo(stream);
                stream.Position = 0;
                return stream;
            }
        }

        /// <summary>
        /// The app hash as one file of the app's content, AppHash.json (which .gitignore keeps out
        /// of the repository where a project folder gets a copy).
        /// </summary>
        public IEnumerable<QsContentLibraryEntry> GetAppHashContentEntries(AppHash appHash)
        {
            return new[] { new QsContentLibraryEntry { Location = "AppContent", Name = "AppHash.json", Content = GitHelper.ObjToStream(appHash) } };
        }

        public string GetAppHashFromStream(Stream stream)
        {
            return new StreamReader(stream).ReadToEnd();
        }

        /// <summary>
        /// Puts the file into the app's content under its file name (the last part of
        /// content.Name), replacing one of that name; the content's stream is closed.
        /// </summary>
        public void UploadStaticContent(string appid, QsContentLibraryEntry content)
        {
            using (content.Content)
            {
                var name = System.Uri.EscapeDataString(Path.GetFileName(content.Name.Replace('\\', '/')));
                Send(HttpMethod.Post, $"appcontent/{appid}/uploadfile?externalpath={name}&overwrite=true", new StreamContent(content.Content)).Dispose();
            }
        }

        /// <summary>
        /// The app hash that the last build stored in the app's content (AppHash.json); null when
        /// the app has none.
        /// </summary>
        public string GetAppHashFromQlik(string appId)
        {
            using (var stream = GetStaticContentFromUrl($"/appcontent/{appId}/AppHash.json"))
            {
                if (stream == null)
                {
                    return null;
                }
                return GetAppHashFromStream(stream);
            }
        }
    }
}
