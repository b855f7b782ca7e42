/*
 * Holds an app's name and path for listing, and sorts such lists by "field=direction" the same way
 * SenseAppInfo does, with only Name and Path as fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using Qlik.Engine;

namespace QopsModule.Helpers;

public class ViewAppInfo : IAppInfo
{
    public string Name { get; set; }

    public string Path { get; set; }

    public static IEnumerable<ViewAppInfo> Sort(IEnumerable<ViewAppInfo> list, string sortValue)
    {
        // An empty sort value, or one that does not split into exactly two parts, sorts by Name
        // ascending; "Path=desc" gives reverse path order.
        if (string.IsNullOrEmpty(sortValue))
            return list.OrderBy(o => o.Name).ToList();
        var sortList = sortValue.Split('=');
        if (sortList.Length == 2)
            if (sortList[0].ToLower() == "path")
            {
                if (sortList[1].ToLower() == "asc")
                    list = list.OrderBy(o => o.Path).ToList();
                else if (sortList[1].ToLower() == "desc")
                    list = list.OrderByDescending(o => o.Path).ToList();
            }
            else if (sortList[0].ToLower() == "name")
            {
                if (sortList[1].ToLower() == "asc")
                    list = list.OrderBy(o => o.Name).ToList();
                else if (sortList[1].ToLower() == "desc")
                    list = list.OrderByDescending(o => o.Name).ToList();
            }
            else
            {
                // An unknown field prints this hint and keeps the incoming order, as does an
                // unknown direction.
                Console.WriteLine("Check field for sorting. Available fields: Name, Path");
            }
        else
            return list.OrderBy(o => o.Name).ToList();

        return list;
    }
}
