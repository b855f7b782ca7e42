/*
 * GetAppHashFromQlik asks the server for an app's hash, wraps it together with its SHA-1 in a
 * small generated document, and stores that document in the app through UploadStaticContent.
 * UploadStaticContent opens its own certificate provider on each call. GetAppHashFromStream hashes
 * local bytes instead, GetStaticContentFromUrl downloads content into memory, and
 * GetAppHashContentEntries flattens an AppHash's library and shared entries.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using QopsModule.Helpers;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Management.Automation;

namespace QopsModule
{
    /// <summary>
    /// This part of the QlikSense helper encapsulates handling for app hashes and static content
    /// </summary>
    public partial class QlikSenseHelper
    {
        /// <summary>
        /// Lazy iterator: a null AppHash or null lists yield nothing, and all ContentLibraries
        /// entries come before any SharedContent entry.
        /// </summary>
        public IEnumerable<QopsModule.Helpers.QsContentLibraryEntry> GetAppHashContentEntries(QopsModule.Dtos.AppHash appHash)
        {
            if (appHash?.ContentLibraries != null)
                foreach (var cl in appHash.ContentLibraries)
                    yield return cl;

            if (appHash?.SharedContent != null)
                foreach (var sc in appHash.SharedContent)
                    yield return sc;
        }

        /// <summary>
        /// Returns the HASHDOC value, not the hash itself; the hash reaches the app only inside the
        /// uploaded file.
        /// </summary>
        public string GetAppHashFromQlik(string appId)
        {
            using (var document = GetPackagedCertificateProvider().AppHash(appId))
            {
                var apphash = document.AppHash;
                var dict = new Dictionary<string, string>()
                {
                    {"AppHash", apphash },
                    {HASHDOC, apphash.ToSha1Hash() }
                };

                var yml = CreateDummyId(dict);
                using (var ms = new MemoryStream())
                using (var writer = new StreamWriter(ms))
                {
                    writer.Write(yml);
                    // Flush moves the writer's buffered text into the MemoryStream and the seek
                    // rewinds it; without both, the stream could hold no bytes yet and would stand
                    // at its end.
                    writer.Flush();
                    ms.Seek(0, SeekOrigin.Begin);

                    var content = Helpers.QsContentLibraryEntry.CreateHashFile(ms);
                    UploadStaticContent(appId, content);

                    return HASHDOC;
                }
            }
        }

        public IQsLibraryContentHelper GetContentLibraryHelper()
        {
            return new QsContentLibraryHelper(this, GetCertHelper(), Logger);
        }

        /// <summary>
        /// Reads from the stream's current position to its end. MD5 gives 16 bytes, exactly a
        /// Guid's size, so the Guid constructor accepts them; because of Guid byte order, the first
        /// groups of the string do not match a plain hex dump of the digest.
        /// </summary>
        public string GetAppHashFromStream(Stream stream)
        {
            using (var md5 = MD5.Create())
            using (var hashStream = new MemoryStream())
            {
                stream.CopyTo(hashStream);
                hashStream.Seek(0, SeekOrigin.Begin);
                var hash = md5.ComputeHash(hashStream);
                return new Guid(hash).ToString();
            }
        }

        public Stream GetStaticContentFromUrl(string url)
        {
            // The returned MemoryStream is rewound and owned by the caller, while the HTTP objects
            // are disposed before return. The calls block on .Result, and a non-success status
            // throws from EnsureSuccessStatusCode before any bytes are copied.
            var stream = new MemoryStream();
            using (var http = new HttpClient())
            using (var httpResponse = http.GetAsync(url).Result)
            using (var httpStream = httpResponse.Content.ReadAsStreamAsync().Result)
            {
                httpResponse.EnsureSuccessStatusCode();
                httpStream.CopyTo(stream);
                stream.Seek(0, SeekOrigin.Begin);

                return stream;
            }
        }

        /// <summary>
        /// Uploads static content to the app
        /// </summary>
        /// <param name="appid">the QlikSense app id</param>
        /// <param name="content">The QOPS internal content helper class</param>
        public void UploadStaticContent(string appid, Helpers.QsContentLibraryEntry content)
        {
            // Static content is uploaded by id, name and data; every other entry type is handed
            // whole to UploadContentLibraryEntry.
            using (var cert = GetPackagedCertificateProvider())
            using (var document = cert.AppHash(appid))
                if (content.Type == Helpers.QsContentLibraryTypes.StaticContent)
                    document.EngineObject.UploadStaticContent(content.Id, content.Name, content.Data);
                else
                    document.EngineObject.UploadContentLibraryEntry(content);
        }
    }
}
