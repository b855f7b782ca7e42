// Part of the stand-in for Qlik Sense Enterprise: what a reload does with an app's load script.
// The stand-in's rule: the script is split into statements at ';' (outside quotes and brackets,
// // and /* */ comments left out); labels ("Name:" or "[Name]:") and the prefixes NoConcatenate,
// Concatenate, Add and Replace are skipped. Of the statements,
//   LET name = value; SET name = value;   set a variable (a value in single quotes loses them);
//   LOAD * INLINE [header rows];          loads the columns of the inline table;
//   LOAD x AS f, ... AUTOGENERATE n;      loads field f with the value x (a quoted text or a
//                                         number) when n > 0, no value when n = 0;
//   LOAD ... FROM source;                 fails the reload (the stand-in holds no files to load
//                                         from): the data stays as it was;
// load data; any other statement loads nothing. A full reload starts with no fields, a partial
// one keeps them; selections keep the values that are still there.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public partial class QlikApp
    {
        /// <summary>
        /// Reloads the app by the stand-in's rule, partial keeping the data already loaded, and
        /// marks it reloaded now; a failed reload throws the engine's error and leaves the data
        /// and the reload time as they were.
        /// </summary>
        public void Reload(bool partial)
        {
            ScriptRun.Run(this, partial);
            LastReloadTime = ModifiedDate = DateTime.UtcNow;
        }
    }

    internal static class ScriptRun
    {
        /// <summary>
        /// Runs the app's script; a failed run throws the engine's error.
        /// </summary>
        public static void Run(QlikApp app, bool partial)
        {
            var before = app.Fields.ToList();
            app.Fields.Clear();
            if (partial)
            {
                app.Fields.AddRange(before);
            }
            foreach (var text in Statements(app.Script))
            {
                var statement = Regex.Replace(text, @"^(\s*(\[[^\]]*\]|\w+)\s*:)+|^\s*((NoConcatenate|Concatenate|Add|Replace)\s+)+", "", RegexOptions.IgnoreCase).Trim();
                var variable = Regex.Match(statement, @"^(LET|SET)\s+(\w+)\s*=(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                var inline = Regex.Match(statement, @"^LOAD\s+\*\s+INLINE\s*\[(.*)\]$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                var generated = Regex.Match(statement, @"^LOAD\s+(.*?)\s+AUTOGENERATE\s*\(?\s*(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                var from = Regex.Match(statement, @"^LOAD\s.*?\sFROM\s+(\[[^\]]*\]|'[^']*'|\S+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (variable.Success)
                {
                    SetVariable(app, variable.Groups[2].Value, Unquote(variable.Groups[3].Value));
                }
                else if (inline.Success)
                {
                    var rows = inline.Groups[1].Value.Split('\n').Select(x => x.Trim()).Where(x => x != "").Select(Split).ToList();
                    for (var column = 0; rows.Any() && column < rows[0].Count; column++)
                    {
                        Load(app, rows[0][column], rows.Skip(1).Where(x => column < x.Count).Select(x => x[column]));
                    }
                }
                else if (from.Success)
                {
                    app.Fields.Clear();
                    app.Fields.AddRange(before);
                    throw new EngineException(-128, "Cannot open file: " + Unquote(from.Groups[1].Value));
                }
                else if (generated.Success)
                {
                    foreach (var item in Split(generated.Groups[1].Value))
                    {
                        var field = Regex.Match(item, @"^(.*)\s+as\s+(.+)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        if (!field.Success)
                        {
                            continue;
                        }
                        var value = field.Groups[1].Value.Trim();
                        var literal = value.StartsWith("'") || double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out _);
                        Load(app, Unquote(field.Groups[2].Value), generated.Groups[2].Value != "0" && literal ? new[] { Unquote(value) } : new string[0]);
                    }
                }
            }
            foreach (var field in app.Fields)
            {
                var old = before.FirstOrDefault(x => x.Name == field.Name);
                if (old != null && old != field)
                {
                    field.Selected = old.Selected.Where(field.Values.Contains).ToList();
                    field.Search = field.Selected.Any() ? old.Search : null;
                    field.OneAndOnlyOne = old.OneAndOnlyOne;
                }
            }
        }

        private static void Load(QlikApp app, string name, IEnumerable<string> values)
        {
            var field = app.Fields.FirstOrDefault(x => x.Name == name);
            if (field == null)
            {
                field = new QlikField { Name = name };
                app.Fields.Add(field);
            }
            field.Values.AddRange(values.Where(x => x != "").Except(field.Values).Distinct());
        }

        private static void SetVariable(QlikApp app, string name, string definition)
        {
            var variable = Engine.Variable(app, name);
            if (variable == null)
            {
                variable = new QlikObject { Kind = "variable", ScriptCreated = true, Properties = new JObject { ["qInfo"] = new JObject { ["qId"] = Guid.NewGuid().ToString("N").Substring(0, 8), ["qType"] = "variable" }, ["qName"] = name } };
                app.Objects.Add(variable);
            }
            variable.Properties["qDefinition"] = definition;
        }

        /// <summary>
        /// The text without its surrounding quotes ('', "" or []), '' in single quotes being one.
        /// </summary>
        private static string Unquote(string text)
        {
            text = text.Trim();
            if (text.Length >= 2 && ((text[0] == '\'' && text[^1] == '\'') || (text[0] == '"' && text[^1] == '"') || (text[0] == '[' && text[^1] == ']')))
            {
                return text.Substring(1, text.Length - 2).Replace("''", "'");
            }
            return text;
        }

        /// <summary>
        /// The comma-separated items of a line or list, unquoted.
        /// </summary>
        private static List<string> Split(string text)
        {
            return Parts(text, ',').Select(Unquote).ToList();
        }

        private static IEnumerable<string> Statements(string script)
        {
            return Parts(Regex.Replace(script, @"/\*.*?\*/|//[^\n]*|('[^']*'|""[^""]*""|\[[^\]]*\])", x => x.Groups[1].Success ? x.Value : "", RegexOptions.Singleline), ';')
                .Select(x => x.Trim()).Where(x => x != "");
        }

        /// <summary>
        /// The parts of text between the separator where it is outside quotes and brackets.
        /// </summary>
        private static IEnumerable<string> Parts(string text, char separator)
        {
            var part = new StringBuilder();
            var close = '\0';
            foreach (var c in text)
            {
                if (close != '\0')
                {
                    close = c == close ? '\0' : close;
                }
                else if (c == separator)
                {
                    yield return part.ToString();
                    part.Clear();
                    continue;
                }
                else
                {
                    close = c == '\'' ? '\'' : c == '"' ? '"' : c == '[' ? ']' : '\0';
                }
                part.Append(c);
            }
            yield return part.ToString();
        }
    }
}
