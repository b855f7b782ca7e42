/*
 * Lets Json.NET read and write Qlik GenericObjectProperties through the type's own ReadJson and
 * WriteJson; ReadJson always builds a new instance and ignores existingValue.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Qlik.Engine;

namespace QopsModule.Helpers;

public class GenericObjectPropertiesJsonConverter : JsonConverter
{
    public override bool CanConvert(Type objectType)
    {
        return typeof(GenericObjectProperties).IsAssignableFrom(objectType);
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        var properties = new GenericObjectProperties();
        properties.ReadJson(reader, null);
        return properties;
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        // Null or a value of any other type becomes a JSON null rather than an exception.
        if (value is not GenericObjectProperties properties)
        {
            writer.WriteNull();
            return;
        }
        properties.WriteJson(writer);
    }
}
