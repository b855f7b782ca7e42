using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QopsModule
{
    /// <summary>
    /// Selects data connections by name and path, with optional include patterns.
    /// </summary>
    public class QlikSensePrepareExtensionFilter
    {
        /// <summary>
        /// Name and path must be present in the JSON or deserialization fails.
        /// </summary>
        [JsonProperty(PropertyName = "name", Required = Required.Always)]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "path", Required = Required.Always)]
        public string Path { get; set; }
        [JsonProperty(PropertyName = "include", Required = Required.Default)]
        public List<string> Include { get; set; } = new List<string>();
        public string RootPath { get; set; }
        public bool NoData { get; set; }
        public bool SkipCustomProperties { get; set; }

        [JsonIgnore]
        [Obsolete]
        public IEnumerable<Tuple<bool, string>> IncludeFlags
        {
            get
            {
                // A leading "!" marks an exclusion. For example " !foo " gives (false, "foo") and
                // "bar" gives (true, "bar"). A null entry throws when the sequence is enumerated.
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
