/*
 * Services shared by Qops operations: a settable logger, fetching static content from a URL,
 * listing an AppHash's content entries, hashing a stream, uploading content and hashing an app on
 * the server.
 */
using System.Collections.Generic;
using System.IO;
using QopsModule.Helpers;

namespace QopsModule
{
    public interface IQopsHelper
    {
        Logger Logger { get; set; }

        Stream GetStaticContentFromUrl(string url);

        IEnumerable<QsContentLibraryEntry> GetAppHashContentEntries(QopsModule.Dtos.AppHash appHash);

        string GetAppHashFromStream(Stream stream);

        void UploadStaticContent(string appid, QsContentLibraryEntry content);

        string GetAppHashFromQlik(string appId);
    }
}
