using System.Collections.Generic;
using System.Linq;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// Output item with an id and a name: an app, a tag, an extension. Gives the $result data of
    /// the per-item hooks and the row written to the pipeline.
    /// </summary>
    public class QlikSenseBaseOutput : IQlikSenseBaseOutput
    {
        public string Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// directory is the repository folder of the item, newId the id it got on the server.
        /// </summary>
        public Dictionary<string, object> GetDictionary(string directory = null, string status = null, string newId = null)
        {
            return new Dictionary<string, object>
            {
                { "Id", Id },
                { "Name", Name },
                { "Directory", directory },
                { "Status", status },
                { "NewId", newId }
            };
        }

        public QopsActionResult GetActionResult(string status)
        {
            return new QopsActionResult { Id = Id, Name = Name, Status = status };
        }

        /// <summary>
        /// Sorts by "field=asc" or "field=desc" with field id or name, matched regardless of case.
        /// An empty value or one without exactly one "=" sorts by Name ascending.
        /// </summary>
        public static IEnumerable<IQlikSenseBaseOutput> Sort(IEnumerable<IQlikSenseBaseOutput> list, string sortValue, Logger logger)
        {
            var sortKeyValue = (sortValue ?? "").Split('=');
            if (sortKeyValue.Length != 2)
            {
                return list.OrderBy(o => o.Name).ToList();
            }
            var descending = sortKeyValue[1].ToLower() == "desc";
            switch (sortKeyValue[0].ToLower())
            {
                case "id":
                    return descending ? list.OrderByDescending(o => o.Id).ToList() : list.OrderBy(o => o.Id).ToList();
                case "name":
                    return descending ? list.OrderByDescending(o => o.Name).ToList() : list.OrderBy(o => o.Name).ToList();
                default:
                    logger.LogError("Check field for sorting. Available fields: Name, Id");
                    return list;
            }
        }
    }
}
