/*
 * Carries one Qlik app's listing fields and sorts a list of them by a "field=direction" string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Qlik.Engine;

namespace QopsModule.Helpers;

public class SenseAppInfo : IAppInfo, IAppFilter
{
    public IAppIdentifier AppId { get; internal set; }

    /// <summary>
    /// When filled by ParseDate this is yyyy-MM-dd HH:mm or empty, so text order matches time order
    /// and empty values sort first.
    /// </summary>
    public string LastReloadTime { get; set; }

    public double FileSize { get; set; }

    public string Id { get; set; }

    public string Name { get; set; }

    public QopsOwner Owner { get; set; }

    public bool Published { get; set; }

    public string Stream { get; set; }

    public static IEnumerable<SenseAppInfo> Sort(IEnumerable<SenseAppInfo> list, string sortValue)
    {
        // No sort value means ascending by Name.
        if (string.IsNullOrEmpty(sortValue))
            return list.OrderBy(o => o.Name).ToList();
        // Field and direction are compared case-insensitively: "FileSize=desc" puts the largest
        // file first, while "name" alone, with no '=', falls back to Name ascending.
        var sortList = sortValue.Split('=');
        // The final else belongs to this length check, so a value like "a=b=c" also sorts by Name.
        if (sortList.Length == 2)
            if (sortList[0].ToLower() == "id")
            {
                if (sortList[1].ToLower() == "asc")
                    list = list.OrderBy(o => o.Id).ToList();
                else if (sortList[1].ToLower() == "desc")
                    list = list.OrderByDescending(o => o.Id).ToList();
            }
            else if (sortList[0].ToLower() == "name")
            {
                if (sortList[1].ToLower() == "asc")
                    list = list.OrderBy(o => o.Name).ToList();
                else if (sortList[1].ToLower() == "desc")
                    list = list.OrderByDescending(o => o.Name).ToList();
            }
            else if (sortList[0].ToLower() == "owner")
            {
                // Reads Owner.name, so every item needs an Owner set for this order.
                if (sortList[1].ToLower() == "asc")
                    list = list.OrderBy(o => o.Owner.name).ToList();
                else if (sortList[1].ToLower() == "desc")
                    list = list.OrderByDescending(o => o.Owner.name).ToList();
            }
            else if (sortList[0].ToLower() == "filesize")
            {
                if (sortList[1].ToLower() == "asc")
                    list = list.OrderBy(o => o.FileSize).ToList();
                else if (sortList[1].ToLower() == "desc")
                    list = list.OrderByDescending(o => o.FileSize).ToList();
            }
            else if (sortList[0].ToLower() == "lastreloadtime")
            {
                if (sortList[1].ToLower() == "asc")
                    list = list.OrderBy(o => o.LastReloadTime).ToList();
                else if (sortList[1].ToLower() == "desc")
                    list = list.OrderByDescending(o => o.LastReloadTime).ToList();
            }
            else if (sortList[0].ToLower() == "published")
            {
                // Ascending puts unpublished apps (false) before published ones.
                if (sortList[1].ToLower() == "asc")
                    list = list.OrderBy(o => o.Published).ToList();
                else if (sortList[1].ToLower() == "desc")
                    list = list.OrderByDescending(o => o.Published).ToList();
            }
            else if (sortList[0].ToLower() == "stream")
            {
                if (sortList[1].ToLower() == "asc")
                    list = list.OrderBy(o => o.Stream).ToList();
                else if (sortList[1].ToLower() == "desc")
                    list = list.OrderByDescending(o => o.Stream).ToList();
            }
            else
            {
                // An unknown field prints this hint and returns the list in its incoming order; an
                // unknown direction such as "up" also leaves the order unchanged.
                Console.WriteLine("Check field for sorting. Available fields: Id, Name, Owner, Published, Stream");
            }
        else
            return list.OrderBy(o => o.Name).ToList();

        return list;
    }
}
