using System.Collections.Generic;
using System.Linq;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// Names the apps to remove, parsed and sorted as AppFilter does.
    /// </summary>
    public class QlikSenseRemoveAppFilter : AppFilter
    {
        public static new QlikSenseRemoveAppFilter FromString(string x)
        {
            var filter = AppFilter.FromString(x);
            return new QlikSenseRemoveAppFilter { Name = filter.Name, Id = filter.Id, Owner = filter.Owner, Stream = filter.Stream };
        }

        public static IEnumerable<QlikSenseRemoveAppFilter> Sort(IEnumerable<QlikSenseRemoveAppFilter> list, string sortValue, Logger logger)
        {
            return AppFilter.Sort(list, sortValue, logger).Cast<QlikSenseRemoveAppFilter>().ToList();
        }
    }
}
