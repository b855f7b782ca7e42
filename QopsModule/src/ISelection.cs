/*
 * A selection on one field, either a value list or an expression, readable as engine FieldValue
 * items, plain strings, or selection strings with or without quotes.
 */
using System.Collections.Generic;
using Qlik.Engine;

namespace QopsModule
{
    public interface ISelection
    {
        bool IsExpression { get; set; }
        string Field { get; set; }
        bool OneAndOnlyOne { get; set; }

        IEnumerable<FieldValue> GetValues();
        IEnumerable<string> GetStringValues();
        string GetSelectionsStringWithQuotes();
        string GetSelectionsString();
    }
}
