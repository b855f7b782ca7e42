// Part of the replacement of the Qlik .NET SDK: a stand-in written from the module's callers.
// AbstractStructure: the base of every engine data structure. It keeps the whole JSON object, so
// properties that no typed member knows still round-trip.

using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Qlik.Engine
{
    /// <summary>
    /// A JSON object of the engine API with typed views on it. Typed members of subclasses read and
    /// write this object under the engine's property names, and a nested structure is a view on
    /// the child object itself, so a change made through it is a change of the parent too.
    /// A nested view whose child does not exist yet reads as empty and adds the child on its
    /// first write, so reading never adds properties that were not there.
    /// </summary>
    [JsonConverter(typeof(StructureJsonConverter))]
    public class AbstractStructure
    {
        // The object this structure is; null for a view whose child is not there yet.
        private JObject _json = new JObject();
        // For such a view: the structure that holds the child, and the child's name.
        private AbstractStructure _owner;
        private string _name;

        /// <summary>
        /// The value under name, or defaultValue when it is missing or JSON null. A name with dots,
        /// such as "style.id", is a path into nested objects unless a property has that exact
        /// name. A structure type gives a view on the child object.
        /// </summary>
        public T Get<T>(string name, T defaultValue = default)
        {
            var token = Find(name);
            if (token == null || token.Type == JTokenType.Null)
            {
                return defaultValue;
            }

            if (typeof(AbstractStructure).IsAssignableFrom(typeof(T)))
            {
                if (token is not JObject child)
                {
                    throw new InvalidCastException($"'{name}' is a JSON {token.Type}, not an object.");
                }
                return (T)(object)Bind(typeof(T), child);
            }

            return token.ToObject<T>();
        }

        /// <summary>
        /// Writes value under name (a dotted name is a path, as for Get). Null writes JSON null; a
        /// structure is stored as its own object.
        /// </summary>
        public void Set<T>(string name, T value)
        {
            JToken token = value switch
            {
                null => JValue.CreateNull(),
                AbstractStructure structure => structure.Read() ?? new JObject(),
                JToken given => given,
                _ => JToken.FromObject(value)
            };

            var json = Write();
            if (json.ContainsKey(name) || name.IndexOf('.') < 0)
            {
                json[name] = token;
                return;
            }

            var parts = name.Split('.');
            foreach (var part in parts.Take(parts.Length - 1))
            {
                if (json[part] is not JObject child)
                {
                    child = new JObject();
                    json[part] = child;
                }
                json = child;
            }
            json[parts[parts.Length - 1]] = token;
        }

        /// <summary>
        /// The same JSON seen as another structure type; changes through either show in both.
        /// </summary>
        public T As<T>() where T : AbstractStructure, new()
        {
            return new T { _json = _json, _owner = _owner, _name = _name };
        }

        /// <summary>
        /// Replaces the content with the JSON object the reader is at (or starts with). Date-like
        /// strings are kept as written. JSON null gives an empty object.
        /// </summary>
        public void ReadJson(JsonReader reader, JsonSerializer serializer = null)
        {
            var dateParseHandling = reader.DateParseHandling;
            reader.DateParseHandling = DateParseHandling.None;
            try
            {
                var token = JToken.ReadFrom(reader);
                _json = token.Type == JTokenType.Null
                    ? new JObject()
                    : token as JObject ?? throw new JsonSerializationException($"Expected a JSON object, got {token.Type}.");
                _owner = null;
                _name = null;
            }
            finally
            {
                reader.DateParseHandling = dateParseHandling;
            }
        }

        /// <summary>
        /// Writes the whole JSON object, including properties no typed member knows.
        /// </summary>
        public void WriteJson(JsonWriter writer)
        {
            var json = Read();
            if (json == null)
            {
                writer.WriteNull();
                return;
            }
            json.WriteTo(writer);
        }

        /// <summary>
        /// A view on the child object under name, there or not yet.
        /// </summary>
        protected T GetStructure<T>(string name) where T : AbstractStructure, new()
        {
            return new T { _json = null, _owner = this, _name = name };
        }

        /// <summary>
        /// Views on the objects of the array under name; null when the array is missing or null.
        /// </summary>
        protected IEnumerable<T> GetList<T>(string name) where T : AbstractStructure, new()
        {
            return (Find(name) as JArray)?.Select(x => new T { _json = (JObject)x }).ToArray();
        }

        protected void SetList<T>(string name, IEnumerable<T> items) where T : AbstractStructure
        {
            Set(name, items == null ? null : new JArray(items.Select(x => x.Read() ?? new JObject())));
        }

        private static AbstractStructure Bind(Type type, JObject json)
        {
            var structure = (AbstractStructure)Activator.CreateInstance(type);
            structure._json = json;
            return structure;
        }

        private JToken Find(string name)
        {
            var json = Read();
            var token = json?[name];
            if (token != null || json == null || name.IndexOf('.') < 0)
            {
                return token;
            }

            token = json;
            foreach (var part in name.Split('.'))
            {
                token = (token as JObject)?[part];
            }
            return token;
        }

        // The object to read; for a view, the owner's child once it exists.
        private JObject Read()
        {
            if (_json == null && _owner?.Read()?[_name] is JObject child)
            {
                _json = child;
            }
            return _json;
        }

        // The object to write; for a view, the owner's child, added when missing.
        private JObject Write()
        {
            if (_json == null)
            {
                var owner = _owner.Write();
                if (owner[_name] is not JObject child)
                {
                    child = new JObject();
                    owner[_name] = child;
                }
                _json = child;
            }
            return _json;
        }
    }

    /// <summary>
    /// Makes Newtonsoft.Json write a structure as its JSON object and read one back.
    /// </summary>
    internal sealed class StructureJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(AbstractStructure).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            var structure = (AbstractStructure)Activator.CreateInstance(objectType);
            structure.ReadJson(reader, serializer);
            return structure;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            ((AbstractStructure)value).WriteJson(writer);
        }
    }
}
