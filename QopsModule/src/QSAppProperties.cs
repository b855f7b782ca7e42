using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace QopsModule
{
    /// <summary>
    /// What App.json (shared) and App.local.json (this machine's) hold about an app.
    /// </summary>
    public class QSAppProperties
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ThumbnailUrl { get; set; }
        public QopsOwner Owner { get; set; }
        public bool Published { get; set; }
        public string Stream { get; set; }
        public string Space { get; set; }
        /// <summary>
        /// Id of the app that the last release replaced or created.
        /// </summary>
        public string ReleaseId { get; set; }
        public List<QlikSensePropery> Properties { get; set; } = new List<QlikSensePropery>();

        /// <summary>
        /// The project folder the properties were read from.
        /// </summary>
        [JsonIgnore]
        public string prjPath { get; set; }

        /// <summary>
        /// Of several project folders holding the same app, the one with the fewest folders
        /// between it and rootDir.
        /// </summary>
        public static QSAppProperties GetClosestAppProperty(IEnumerable<QSAppProperties> appProperties, string rootDir)
        {
            var root = Path.GetFullPath(rootDir);
            return appProperties
                .OrderBy(x => Path.GetRelativePath(root, Path.GetFullPath(x.prjPath)).Split(Path.DirectorySeparatorChar).Length)
                .First();
        }

        /// <summary>
        /// Sorts by "field=asc" or "field=desc" with field id, name, stream or owner, as AppFilter
        /// sorts its filters.
        /// </summary>
        public static IEnumerable<QSAppProperties> Sort(IEnumerable<QSAppProperties> list, string sortValue)
        {
            var sortKeyValue = (sortValue ?? "").Split('=');
            if (sortKeyValue.Length != 2)
            {
                return list.OrderBy(o => o.Name).ToList();
            }
            var descending = sortKeyValue[1].ToLower() == "desc";
            System.Func<QSAppProperties, string> key;
            switch (sortKeyValue[0].ToLower())
            {
                case "id":
                    key = o => o.Id;
                    break;
                case "stream":
                    key = o => o.Stream;
                    break;
                case "owner":
                    key = o => o.Owner?.name;
                    break;
                default:
                    key = o => o.Name;
                    break;
            }
            return descending ? list.OrderByDescending(key).ToList() : list.OrderBy(key).ToList();
        }
    }
}
