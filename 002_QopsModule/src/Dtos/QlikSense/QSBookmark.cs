using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Qlik.Engine;

namespace QopsModule.Dtos.QlikSense
{
    /// <summary>
    /// A bookmark with the selections and sheet patches it holds.
    /// </summary>
    public class QSBookmark
    {
        [JsonIgnore] public bool ShouldProcess { get; set; } = true;
        public string Id { get; set; }
        public string Name { get; set; }
        public bool Published { get; set; }
        public IEnumerable<QsSelection> Selections { get; set; }
        public IEnumerable<NxPatches> Patches { get; set; }

        public static IEnumerable<QSBookmark> GetAppBookmarks(IApp app, bool includeBookmarks, bool allBookmarks, QopsMode mode)
        {
            throw new NotImplementedException("Bookmarks: done in the Qlik Sense issue");
        }

        public GenericBookmarkProperties ToProperties()
        {
            throw new NotImplementedException("Bookmarks: done in the Qlik Sense issue");
        }
    }
}
