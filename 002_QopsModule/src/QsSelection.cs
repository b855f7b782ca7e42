using System;
using System.Collections.Generic;
using Qlik.Engine;

namespace QopsModule
{
    /// <summary>
    /// A field selection of an app or bookmark.
    /// </summary>
    public class QsSelection : ISelection
    {
        public bool IsExpression { get; set; }
        public string Field { get; set; }
        public bool OneAndOnlyOne { get; set; }

        private static Exception Later()
        {
            return new NotImplementedException("Selections: done in the Qlik Sense issue");
        }

        public static QsSelection Create(NxCurrentSelectionItem item) => throw Later();
        public IEnumerable<FieldValue> GetValues() => throw Later();
        public IEnumerable<string> GetStringValues() => throw Later();
        public string GetSelectionsStringWithQuotes() => throw Later();
        public string GetSelectionsString() => throw Later();
    }
}
