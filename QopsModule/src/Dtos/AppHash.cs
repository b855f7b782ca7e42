/*
 * Data holder for an app's hash string together with its untracked files, content library entries,
 * shared content entries and document properties as key-value pairs.
 */
using System.Collections.Generic;

namespace QopsModule.Dtos
{
    public class AppHash
    {
        public string Hash { get; set; }
        public IEnumerable<string> UntrackedFiles { get; set; }
        public IEnumerable<QopsModule.Helpers.QsContentLibraryEntry> ContentLibraries { get; set; }
        public IEnumerable<QopsModule.Helpers.QsContentLibraryEntry> SharedContent { get; set; }
        public IEnumerable<KeyValuePair<string, string>> DocumentProperties { get; set; }
    }
}
