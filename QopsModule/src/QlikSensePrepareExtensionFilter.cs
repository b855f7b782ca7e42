/*
 * Describes which items a prepare step handles: a name, path and include list read from JSON, plus
 * an id, root path and flags set in code. FromString builds a filter from a key=value string,
 * ToString prints the name and id back in that same key form, and IncludeFlags turns include
 * patterns into keep-or-exclude pairs.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QopsModule
{
    public class QlikSensePrepareExtensionFilter
    {
        /// <summary>
        /// Required.Always makes Json.NET reject input that lacks name, and the same holds for path
        /// below.
        /// </summary>
        [JsonProperty(PropertyName = "name", Required = Required.Always)]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "path", Required = Required.Always)]
        public string Path { get; set; }
        [JsonProperty(PropertyName = "include", Required = Required.Default)]
        public List<string> Include { get; set; } = new List<string>();
        /// <summary>
        /// Neither read nor written as JSON; FromString defaults it to "*".
        /// </summary>
        [JsonIgnore]
        public string Id { get; set; }
        public string RootPath { get; set; }
        public bool NoData { get; set; }
        public bool SkipCustomProperties { get; set; }

        /// <summary>
        /// Parses "name=pattern,id=pattern"; a value without a key is the name, an unset field is
        /// "*".
        /// </summary>
        public static QlikSensePrepareExtensionFilter FromString(string x)
        {
            var retVal = new QlikSensePrepareExtensionFilter { Name = "*", Id = "*" };
            foreach (var value in QlikViewPrepareFilter.SplitValues(x))
            {
                var data = QlikViewPrepareFilter.GetKeyValueFromFilter(value);
                // Keys compare case-insensitively via ToLower; a null key means the name, other
                // keys are ignored, and a repeated key keeps its last value. For pairs (null,
                // "sales*") and ("ID", "7"), Name becomes "sales*" and Id becomes "7".
                if (data.Item1?.ToLower() == "id")
                {
                    retVal.Id = data.Item2;
                }
                else if (data.Item1 == null || data.Item1.ToLower() == "name")
                {
                    retVal.Name = data.Item2;
                }
            }
            return retVal;
        }

        public override string ToString()
        {
            return $"Name={Name},Id={Id}";
        }

        [JsonIgnore]
        [Obsolete]
        public IEnumerable<Tuple<bool, string>> IncludeFlags
        {
            get
            {
                // Lazy projection: "! old " trims to "! old", the "!" is dropped and the rest
                // trimmed again, giving (false, "old"), while " new " gives (true, "new").
                return Include.Select(p => {
                    if (p.Trim().StartsWith("!"))
                        return new Tuple<bool, string>(false, p.Trim().Substring(1).Trim());
                    else
                        return new Tuple<bool, string>(true, p.Trim());
                });
            }
        }
    }
}
