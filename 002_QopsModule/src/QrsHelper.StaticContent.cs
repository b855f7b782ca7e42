using System.Collections.Generic;
using System.IO;
using QopsModule.Dtos;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// Static content of apps, and the app hash that build diffs keep there (IQopsHelper).
    /// </summary>
    public partial class QrsHelper
    {
        private const string StaticContent = "Git: QOps-Commit, QOps-Push, QOps-Pull, QOps-Release with pull, and QOps-Build -UseBuildDiffs";

        public Stream GetStaticContentFromUrl(string url) => throw Later(StaticContent);
        public IEnumerable<QsContentLibraryEntry> GetAppHashContentEntries(AppHash appHash) => throw Later(StaticContent);
        public string GetAppHashFromStream(Stream stream) => throw Later(StaticContent);
        public void UploadStaticContent(string appid, QsContentLibraryEntry content) => throw Later(StaticContent);
        public string GetAppHashFromQlik(string appId) => throw Later(StaticContent);
    }
}
