using System;
using System.Collections.Generic;
using System.Linq;

namespace QopsModule
{
    /// <summary>
    /// Filter on a name only, parsed from "name=pattern" or a bare pattern; unset it is "*". Also
    /// holds the parsing of "key=value,key=value" expressions that the other filters share.
    /// </summary>
    public class QlikViewPrepareFilter
    {
        public string Name { get; set; }

        /// <summary>
        /// Selects everything.
        /// </summary>
        public bool IsEmpty => Name == "*";

        /// <summary>
        /// Unknown keys are ignored; a value without a key is taken as the name.
        /// </summary>
        public static QlikViewPrepareFilter FromString(string x)
        {
            var retVal = new QlikViewPrepareFilter { Name = "*" };
            foreach (var value in SplitValues(x))
            {
                var data = GetKeyValueFromFilter(value);
                if (data.Item1 == null || data.Item1.ToLower() == "name")
                {
                    retVal.Name = data.Item2;
                }
            }
            return retVal;
        }

        /// <summary>
        /// "name=a*, id=b" gives "name=a*" and "id=b".
        /// </summary>
        public static IEnumerable<string> SplitValues(string x)
        {
            return (x ?? "").Split(',').Select(v => v.Trim()).Where(v => v != "");
        }

        /// <summary>
        /// "name=a*" gives ("name", "a*"); a value without "=" gives (null, value).
        /// </summary>
        public static Tuple<string, string> GetKeyValueFromFilter(string value)
        {
            var index = value.IndexOf('=');
            if (index < 0)
            {
                return Tuple.Create((string)null, value);
            }
            return Tuple.Create(value.Substring(0, index).Trim(), value.Substring(index + 1).Trim());
        }

        public override string ToString()
        {
            return $"Name={Name}";
        }
    }
}
