using System.Collections.Generic;
using System.Linq;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// Names the extensions to remove from the server.
    /// </summary>
    public class QlikSenseRemoveExtensionFilter : ExtesionFilter, IQlikSenseBaseOutputNoId
    {
        public static new QlikSenseRemoveExtensionFilter FromString(string x)
        {
            return new QlikSenseRemoveExtensionFilter { Name = QlikViewPrepareFilter.FromString(x).Name };
        }

        /// <summary>
        /// Sorts by "name=asc" or "name=desc" as QlikSenseBaseOutputNoId.Sort does.
        /// </summary>
        public static IEnumerable<QlikSenseRemoveExtensionFilter> Sort(IEnumerable<QlikSenseRemoveExtensionFilter> list, string sortValue, Logger logger)
        {
            return QlikSenseBaseOutputNoId.Sort(list, sortValue, logger).Cast<QlikSenseRemoveExtensionFilter>().ToList();
        }
    }
}
