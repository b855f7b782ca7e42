using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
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

        /// <summary>
        /// The app's bookmarks (not its snapshots): all of them with allBookmarks, the published
        /// ones with includeBookmarks, else none. The selections are those of the default state.
        /// </summary>
        public static IEnumerable<QSBookmark> GetAppBookmarks(IApp app, bool includeBookmarks, bool allBookmarks, QopsMode mode)
        {
            if (!includeBookmarks && !allBookmarks)
            {
                return new List<QSBookmark>();
            }

            var bookmarkInfos = app.GetAllInfos().Where(x => x.Type == "bookmark");
            var bookmarks = bookmarkInfos.Select(x =>
            {
                var layout = app.GetGenericBookmark(x.Id).Layout;
                var state = layout.Get<JArray>("qBookmark.qStateData")?.FirstOrDefault(s => (string)s["qStateName"] == "$");
                return new QSBookmark
                {
                    Id = x.Id,
                    Name = layout.Meta.Get<string>("title"),
                    Published = layout.Meta.Get<bool>("published"),
                    Selections = (state?["qFieldItems"] ?? new JArray()).Select(ToSelection).ToList(),
                    Patches = layout.Get<NxPatches[]>("qBookmark.qPatches") ?? Array.Empty<NxPatches>()
                };
            });
            return bookmarks.Where(x => allBookmarks || x.Published).ToList();
        }

        /// <summary>
        /// A field item of a bookmark's state: its values, or its search text.
        /// </summary>
        private static QsSelection ToSelection(JToken item)
        {
            var search = (string)item["qSelectInfo"]?["qTextSearch"];
            var values = (item["qValues"] ?? new JArray()).ToList();
            return new QsSelection
            {
                Field = (string)item["qDef"]?["qName"],
                OneAndOnlyOne = (bool?)item["qOneAndOnlyOne"] ?? false,
                IsNumeric = values.Any(v => (bool?)v["qIsNumeric"] == true),
                IsExpression = !string.IsNullOrEmpty(search),
                Values = !string.IsNullOrEmpty(search)
                    ? new List<string> { search }
                    : values.Select(v => (string)v["qText"] ?? (string)v["qNumber"]).ToList()
            };
        }

        public GenericBookmarkProperties ToProperties()
        {
            var properties = new GenericBookmarkProperties { Info = new NxInfo { Id = Id, Type = "bookmark" } };
            properties.Set("qMetaDef", new NxMetaDef { Title = Name });
            return properties;
        }
    }
}
