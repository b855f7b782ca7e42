/*
 * Lets Json.NET read and write Qlik GenericBookmarkProperties by handing the reader or writer to
 * the type's own ReadJson and WriteJson, so the serializer's other settings and converters are not
 * applied to its contents.
 */
using System;
using Newtonsoft.Json;
using Qlik.Engine;

namespace QopsModule.Helpers;

public class GenericBookmarkPropertiesJsonConverter : JsonConverter
{
    public override bool CanConvert(Type objectType)
    {
        return typeof(GenericBookmarkProperties).IsAssignableFrom(objectType);
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        var properties = new GenericBookmarkProperties();
        properties.ReadJson(reader, null);
        return properties;
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        // Any value that is not bookmark properties, null included, is written as a JSON null.
        if (value is not GenericBookmarkProperties properties)
        {
            writer.WriteNull();
            return;
        }
        properties.WriteJson(writer);
    }
}
