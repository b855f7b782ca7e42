/*
 * A display row for a reload task, with a sorter driven by a "field=direction" string. The file
 * also holds the data shapes for a task's operational state: its last execution result and that
 * result's detail messages. Sort falls back to name order when the input is empty or does not
 * split into exactly two parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QopsModule
{
    public class ReloadTaskOutput : QlikSenseBaseOutput
    {
        public string LastExecution { get; set; }
        public string Status { get; set; }
        public string AppId { get; set; }

        /// <summary>
        /// Parses sortValue as field=direction, both matched case-insensitively. The fields are id,
        /// name, lastexecution, status and appid, and the directions are asc and desc. Example:
        /// "Status=DESC" splits into ["Status", "DESC"] and orders by Status, descending. Null,
        /// empty, or a value that does not split into exactly two parts, such as "name" or "a=b=c",
        /// gives name ascending.
        /// </summary>
        public static IEnumerable<ReloadTaskOutput> Sort(IEnumerable<ReloadTaskOutput> list, string sortValue)
        {
            if (string.IsNullOrEmpty(sortValue))
            {
                return list.OrderBy(o => o.Name).ToList();
            }
            else
            {
                string[] sortParams = sortValue.Split('=');
                // A known field with an unknown direction, such as "name=up", matches no branch,
                // so the list comes back in its input order, unsorted.
                if (sortParams.Length == 2)
                {
                    if (sortParams[0].ToLower() == "id")
                    {
                        if (sortParams[1].ToLower() == "asc")
                        {
                            list = list.OrderBy(o => o.Id).ToList();
                        }
                        else if (sortParams[1].ToLower() == "desc")
                        {
                            list = list.OrderByDescending(o => o.Id).ToList();
                        }
                    }
                    else if (sortParams[0].ToLower() == "name")
                    {
                        if (sortParams[1].ToLower() == "asc")
                        {
                            list = list.OrderBy(o => o.Name).ToList();
                        }
                        else if (sortParams[1].ToLower() == "desc")
                        {
                            list = list.OrderByDescending(o => o.Name).ToList();
                        }
                    }
                    else if (sortParams[0].ToLower() == "lastexecution")
                    {
                        if (sortParams[1].ToLower() == "asc")
                        {
                            // LastExecution is a fixed-width "yyyy-MM-dd HH:mm" string, so its
                            // string order follows time order. Blank entries sort first in
                            // ascending order.
                            list = list.OrderBy(o => o.LastExecution).ToList();
                        }
                        else if (sortParams[1].ToLower() == "desc")
                        {
                            list = list.OrderByDescending(o => o.LastExecution).ToList();
                        }
                    }
                    else if (sortParams[0].ToLower() == "status")
                    {
                        if (sortParams[1].ToLower() == "asc")
                        {
                            // Status holds the enum name as text, so this sorts alphabetically by
                            // name, not by the underlying status number.
                            list = list.OrderBy(o => o.Status).ToList();
                        }
                        else if (sortParams[1].ToLower() == "desc")
                        {
                            list = list.OrderByDescending(o => o.Status).ToList();
                        }
                    }
                    else if (sortParams[0].ToLower() == "appid")
                    {
                        if (sortParams[1].ToLower() == "asc")
                        {
                            list = list.OrderBy(o => o.AppId).ToList();
                        }
                        else if (sortParams[1].ToLower() == "desc")
                        {
                            list = list.OrderByDescending(o => o.AppId).ToList();
                        }
                    }
                    else
                    {
                        // An unknown field only prints a hint to the console; the list is returned
                        // unsorted, not in name order.
                        Console.WriteLine("Check field for sorting. Available fields: Id, Name, LastExecution, Status, AppId");
                    }
                }
                else
                {
                    return list.OrderBy(o => o.Name).ToList();
                }
            }
            // The sorted branches return a materialized list; the unsorted fallbacks return the
            // caller's sequence as it was given.
            return list;
        }
    }

    public class Detail
    {
        public DateTime detailCreatedDate { get; set; }
        public int detailsType { get; set; }
        public string id { get; set; }
        public string message { get; set; }
        public object privileges { get; set; }
    }

    public class Lastexecutionresult
    {
        public Detail[] details { get; set; }
        public int duration { get; set; }
        public string executingNodeName { get; set; }
        public string fileReferenceID { get; set; }
        public string id { get; set; }
        public object privileges { get; set; }
        public bool scriptLogAvailable { get; set; }
        public string scriptLogLocation { get; set; }
        public int scriptLogSize { get; set; }
        /// <summary>
        /// GetOutput reads this value to build LastExecution, formatted to the minute.
        /// </summary>
        public DateTime startTime { get; set; }
        /// <summary>
        /// A numeric code that GetOutput turns into a QlikStatus name; a code that QlikStatus does
        /// not define shows as empty.
        /// </summary>
        public int status { get; set; }
        public DateTime stopTime { get; set; }
    }

    public class Operational
    {
        public string id { get; set; }
        public Lastexecutionresult lastExecutionResult { get; set; }
        public DateTime nextExecution { get; set; }
        public object privileges { get; set; }
    }
}
