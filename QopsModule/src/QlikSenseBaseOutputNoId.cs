using System.Collections.Generic;
using System.Linq;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// Output item known by its name only: a custom property, a data connection, a reload task.
    /// </summary>
    public class QlikSenseBaseOutputNoId : IQlikSenseBaseOutputNoId
    {
        public string Name { get; set; }

        public Dictionary<string, object> GetDictionary(string directory = null, string status = null)
        {
            return new Dictionary<string, object>
            {
                { "Name", Name },
                { "Directory", directory },
                { "Status", status }
            };
        }

        public ExtensionResult GetActionResult(string status)
        {
            return new ExtensionResult { Name = Name, Status = status };
        }

        /// <summary>
        /// Sorts by "name=asc" or "name=desc", matched regardless of case. An empty value or one
        /// without exactly one "=" sorts by Name ascending.
        /// </summary>
        public static IEnumerable<IQlikSenseBaseOutputNoId> Sort(IEnumerable<IQlikSenseBaseOutputNoId> list, string sortValue, Logger logger)
        {
            var sortKeyValue = (sortValue ?? "").Split('=');
            if (sortKeyValue.Length != 2)
            {
                return list.OrderBy(o => o.Name).ToList();
            }
            if (sortKeyValue[0].ToLower() != "name")
            {
                logger.LogError("Check field for sorting. Available fields: Name");
                return list;
            }
            return sortKeyValue[1].ToLower() == "desc" ? list.OrderByDescending(o => o.Name).ToList() : list.OrderBy(o => o.Name).ToList();
        }
    }
}
