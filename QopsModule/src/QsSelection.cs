using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;
using Qlik.Engine;

namespace QopsModule
{
    /// <summary>
    /// A field selection of an app or bookmark: the selected values, or for a selection made by a
    /// search (IsExpression) the search text as its one value.
    /// </summary>
    public class QsSelection : ISelection
    {
        public bool IsExpression { get; set; }
        public string Field { get; set; }
        public bool OneAndOnlyOne { get; set; }
        /// <summary>
        /// The field holds numbers: values that read as numbers are selected as numbers.
        /// </summary>
        public bool IsNumeric { get; set; }
        public List<string> Values { get; set; } = new List<string>();

        /// <summary>
        /// The selection of one field of the app's current selections.
        /// </summary>
        public static QsSelection Create(NxCurrentSelectionItem item)
        {
            var search = item.Get<string>("qTextSearch");
            return new QsSelection
            {
                Field = item.Field,
                OneAndOnlyOne = item.Get<bool>("qOneAndOnlyOne"),
                IsNumeric = item.Get<bool>("qIsNum"),
                IsExpression = !string.IsNullOrEmpty(search),
                Values = !string.IsNullOrEmpty(search)
                    ? new List<string> { search }
                    : (item.Get<JArray>("qSelectedFieldSelectionInfo") ?? new JArray()).Select(x => (string)x["qName"]).ToList()
            };
        }

        public IEnumerable<FieldValue> GetValues()
        {
            return Values.Select(x =>
            {
                var value = new FieldValue();
                value.Set("qText", x);
                if (IsNumeric && double.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                {
                    value.Set("qIsNumeric", true);
                    value.Set("qNumber", number);
                }
                return value;
            }).ToList();
        }

        public IEnumerable<string> GetStringValues()
        {
            return Values;
        }

        public string GetSelectionsStringWithQuotes()
        {
            return string.Join(", ", Values.Select(x => "'" + x + "'"));
        }

        public string GetSelectionsString()
        {
            return string.Join(", ", Values);
        }
    }
}
