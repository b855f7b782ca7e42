// Part of the stand-in for Qlik Sense Enterprise: the engine's methods on an app itself (its
// properties, script, reload, save, content libraries) and on its fields (selections; a field
// method names the field in qFieldName). The app's own content library is "AppContent": its files
// are at /appcontent/{app id}/{name}, in Qlik Cloud the app's media files at
// /api/v1/apps/{app id}/media/files/{name}. A session that opened the app with qNoData sees no
// fields and no selections until it reloads.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public static partial class Engine
    {
        private const string AppContent = "AppContent";

        /// <summary>
        /// The fields the caller sees: none in a session opened without data.
        /// </summary>
        private static List<QlikField> Data(EngineCall call)
        {
            return call.State.NoDataSessions.Contains(call.User.Id + " " + call.App.Id) ? new List<QlikField>() : call.App.Fields;
        }

        /// <summary>
        /// The app's properties, with the last reload time.
        /// </summary>
        public static JToken GetAppProperties(EngineCall call)
        {
            var properties = (JObject)call.App.Properties.DeepClone();
            properties["qLastReloadTime"] = call.App.LastReloadTime;
            return new JObject { ["qProp"] = properties };
        }

        public static JToken SetAppProperties(EngineCall call)
        {
            var properties = Prop(call);
            properties.Remove("qLastReloadTime");
            call.App.Properties = properties;
            return new JObject();
        }

        public static JToken GetScript(EngineCall call) => new JObject { ["qScript"] = call.App.Script };

        public static JToken SetScript(EngineCall call)
        {
            call.App.Script = (string)call.Params["qScript"] ?? "";
            return new JObject();
        }

        /// <summary>
        /// Reloads the app (QlikApp.Reload), qPartial keeping the data already loaded; the
        /// caller's session sees the data from now on. A failed reload answers false and changes
        /// neither.
        /// </summary>
        public static JToken DoReload(EngineCall call)
        {
            try
            {
                call.App.Reload((bool?)call.Params["qPartial"] == true);
            }
            catch (EngineException)
            {
                return new JObject { ["qReturn"] = false };
            }
            call.State.NoDataSessions.Remove(call.User.Id + " " + call.App.Id);
            return new JObject { ["qReturn"] = true };
        }

        public static JToken DoSave(EngineCall call)
        {
            call.App.ModifiedDate = DateTime.UtcNow;
            return new JObject();
        }

        public static JToken SaveObjects(EngineCall call) => DoSave(call);

        public static JToken GetContentLibraries(EngineCall call)
        {
            return new JObject { ["qList"] = new JObject { ["qItems"] = new JArray(new JObject { ["qName"] = AppContent, ["qAppSpecific"] = true }) } };
        }

        public static JToken GetLibraryContent(EngineCall call)
        {
            if ((string)call.Params["qName"] != AppContent)
            {
                throw new EngineException(2, $"Content library not found: {call.Params["qName"]}");
            }
            var items = call.App.Content.Keys.Select(x => call.Cloud ? $"/api/v1/apps/{call.App.Id}/media/files/{x}" : $"/appcontent/{call.App.Id}/{x}").Select(x => new JObject { ["qUrl"] = x, ["qUrlDef"] = x });
            return new JObject { ["qList"] = new JObject { ["qItems"] = new JArray(items) } };
        }

        private static QlikField Field(EngineCall call)
        {
            var name = (string)call.Params["qFieldName"];
            return Data(call).FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? throw new EngineException(2, $"Field not found: {name}");
        }

        private static bool IsNumber(string value) => double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out _);

        /// <summary>
        /// A field value as the engine gives it: its text, and its number when it reads as one.
        /// </summary>
        private static JObject FieldValue(string value)
        {
            var result = new JObject { ["qText"] = value, ["qIsNumeric"] = IsNumber(value) };
            if (IsNumber(value))
            {
                result["qNumber"] = double.Parse(value, CultureInfo.InvariantCulture);
            }
            return result;
        }

        /// <summary>
        /// A field of the current selections.
        /// </summary>
        private static JObject Selection(QlikField field)
        {
            return new JObject
            {
                ["qField"] = field.Name,
                ["qTextSearch"] = field.Search,
                ["qOneAndOnlyOne"] = field.OneAndOnlyOne,
                ["qIsNum"] = field.Values.All(IsNumber),
                ["qSelectedCount"] = field.Selected.Count,
                ["qSelected"] = string.Join(", ", field.Selected),
                ["qSelectedFieldSelectionInfo"] = new JArray(field.Selected.Select(x => new JObject { ["qName"] = x, ["qFieldSelectionMode"] = "NORMAL" }))
            };
        }

        /// <summary>
        /// Selects the given values in the field's order; a field with qOneAndOnlyOne keeps the
        /// first.
        /// </summary>
        private static JToken Select(QlikField field, IEnumerable<string> values, string search)
        {
            var selected = values.ToHashSet();
            field.Selected = field.Values.Where(selected.Contains).Take(field.OneAndOnlyOne ? 1 : int.MaxValue).ToList();
            field.Search = field.Selected.Any() ? search : null;
            return new JObject { ["qReturn"] = field.Selected.Any() };
        }

        public static JToken Clear(EngineCall call) => Select(Field(call), Array.Empty<string>(), null);

        /// <summary>
        /// Selects the value qMatch; a match that is no value is a search, with * and ? as
        /// wildcards.
        /// </summary>
        public static JToken Select(EngineCall call)
        {
            var field = Field(call);
            var match = (string)call.Params["qMatch"] ?? "";
            var value = field.Values.FirstOrDefault(x => string.Equals(x, match, StringComparison.OrdinalIgnoreCase));
            if (value != null)
            {
                return Select(field, new[] { value }, null);
            }
            var pattern = "^" + Regex.Escape(match).Replace("\\*", ".*").Replace("\\?", ".") + "$";
            return Select(field, field.Values.Where(x => Regex.IsMatch(x, pattern, RegexOptions.IgnoreCase)), match);
        }

        /// <summary>
        /// Selects the values qFieldValues (by qNumber when qIsNumeric, else by qText); with
        /// qToggleMode each of them changes its state and the rest keep theirs.
        /// </summary>
        public static JToken SelectValues(EngineCall call)
        {
            var field = Field(call);
            var values = (call.Params["qFieldValues"] ?? new JArray()).SelectMany(v => field.Values.Where(x => (bool?)v["qIsNumeric"] == true
                ? IsNumber(x) && double.Parse(x, CultureInfo.InvariantCulture) == (double)v["qNumber"]
                : x == (string)v["qText"])).ToHashSet();
            if ((bool?)call.Params["qToggleMode"] == true)
            {
                values.SymmetricExceptWith(field.Selected);
            }
            return Select(field, values, null);
        }

        public static JToken GetNxProperties(EngineCall call) => new JObject { ["qProperties"] = new JObject { ["qOneAndOnlyOne"] = Field(call).OneAndOnlyOne } };

        public static JToken SetNxProperties(EngineCall call)
        {
            var field = Field(call);
            field.OneAndOnlyOne = (bool?)call.Params.SelectToken("qProperties.qOneAndOnlyOne") == true;
            return Select(field, field.Selected, field.Search);
        }
    }
}
