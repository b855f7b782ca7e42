using System;
using System.Collections.Generic;
using System.Linq;

namespace QopsModule
{
    /// <summary>
    /// Filter parsed from a text expression; each of the four fields holds "*" when unset, so the
    /// all-"*" state means no filter at all.
    /// </summary>
    public class AppFilter
    {
        /// <summary>
        /// if Empty->show all Apps
        /// </summary>
        public bool IsEmpty => this.Name == "*" && Id == "*" && Owner == "*" && Stream == "*";      

        public string Name { get; set; }
        public string Id { get; set; }
        public string Owner { get; set; }
        public string Stream { get; set; }

        /// <summary>
        /// Unknown keys are ignored; a value without a key is taken as an Id; Space (a cloud app's,
        /// as ToStringSaas writes it) is the Stream. Later entries override earlier ones for the
        /// same key, and every field still unset stays "*".
        /// </summary>
        public static AppFilter FromString(string x)
        {

            var values = QlikViewPrepareFilter.SplitValues(x).ToArray();
            var retVal = new AppFilter { Name = "*", Id = "*", Owner = "*", Stream = "*" };
            foreach (var value in values)
            {
                var data = QlikViewPrepareFilter.GetKeyValueFromFilter(value);
                var key = data.Item1;
                var newValue = data.Item2;
                // Keys match regardless of case; a null key falls through to the id branch below.
                switch (key?.ToLower())
                {
                    case "name":
                        retVal.Name = newValue;
                        break;
                    case "id":
                    case null:
                        // Turns a pasted app link into a bare id: for ".../sense/app/abc/sheet/1"
                        // the part after "sense/app/" is kept up to the next "/", giving "abc". A
                        // value without that marker is used as given.
                        if (newValue.Contains("sense/app/"))
                        {
                            // 10 is the length of "sense/app/", so the substring starts right
                            // after the marker.
                            newValue = newValue.Substring(newValue.IndexOf("sense/app/") + 10);
                            if (newValue.Contains("/"))
                            {
                                newValue = newValue.Substring(0, newValue.IndexOf("/"));
                            }
                            retVal.Id = newValue;
                        }
                        else
                        {
                            retVal.Id = newValue;
                        }
                        break;
                    case "owner":
                        retVal.Owner = newValue;
                        break;
                    case "space":
                    case "stream":
                        retVal.Stream = newValue;
                        break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Expects "field=asc" or "field=desc" with field one of id, name, stream, owner, matched
        /// regardless of case. An empty value or one without exactly one "=" sorts by Name
        /// ascending.
        /// </summary>
        public static IEnumerable<AppFilter> Sort(IEnumerable<AppFilter> list, string sortValue, Helpers.Logger logger)
        {
            if (string.IsNullOrEmpty(sortValue))
            {
                return list.OrderBy(o => o.Name).ToList();
            }
            var sortKeyValue = sortValue.Split('=');
            // An unknown direction with a known field leaves the list in its incoming order, and
            // so does an unknown field after the error is logged.
            if (sortKeyValue.Length == 2)
            {
                if (sortKeyValue[0].ToLower() == "id")
                {
                    if (sortKeyValue[1].ToLower() == "asc")
                    {
                        list = list.OrderBy(o => o.Id).ToList();
                    }
                    else if (sortKeyValue[1].ToLower() == "desc")
                    {
                        list = list.OrderByDescending(o => o.Id).ToList();
                    }
                }
                else if (sortKeyValue[0].ToLower() == "name")
                {
                    if (sortKeyValue[1].ToLower() == "asc")
                    {
                        list = list.OrderBy(o => o.Name).ToList();
                    }
                    else if (sortKeyValue[1].ToLower() == "desc")
                    {
                        list = list.OrderByDescending(o => o.Name).ToList();
                    }
                }
                else if (sortKeyValue[0].ToLower() == "stream")
                {
                    if (sortKeyValue[1].ToLower() == "asc")
                    {
                        list = list.OrderBy(o => o.Stream).ToList();
                    }
                    else if (sortKeyValue[1].ToLower() == "desc")
                    {
                        list = list.OrderByDescending(o => o.Stream).ToList();
                    }
                }
                else if (sortKeyValue[0].ToLower() == "owner")
                {
                    if (sortKeyValue[1].ToLower() == "asc")
                    {
                        list = list.OrderBy(o => o.Owner).ToList();
                    }
                    else if (sortKeyValue[1].ToLower() == "desc")
                    {
                        list = list.OrderByDescending(o => o.Owner).ToList();
                    }
                }
                else
                {
                    // This message lists only Name and Id, although Stream and Owner are also
                    // accepted above.
                    logger.LogError($"Check field for sorting. Available fields: Name, Id");
                }
            }
            else
            {
                return list.OrderBy(o => o.Name).ToList();
            }
            return list;
        }

        /// <summary>
        /// True when the filter narrows by Id alone and every other field is still "*".
        /// </summary>
        public bool IsOnlyId()
        {
            if ((Name == "*" && Owner == "*" && Stream == "*" && Id != "*"))
            {
                return true;

            }
            return false;
        }

        /// <summary>
        /// Same key=value layout that FromString reads, with commas between pairs.
        /// </summary>
        public override string ToString()
        {
            return $"Name={Name},Id={Id},Owner={Owner},Stream={Stream}";
        }

        /// <summary>
        /// ToString for cloud apps, where the stream is a space.
        /// </summary>
        public string ToStringSaas()
        {
            return $"Name={Name},Id={Id},Owner={Owner},Space={Stream}";
        }
    }
}
