using System.IO;
using System.Text;
using Newtonsoft.Json;
using Qlik.Engine;

namespace QopsModule
{
    /// <summary>
    /// A master dimension: its id and name, with its properties as JSON (kept in a -Data.json file
    /// beside it).
    /// </summary>
    public class QsDimesion
    {
        [JsonIgnore] public bool ShouldProcess { get; set; } = true;
        public string Id { get; set; }
        public string Name { get; set; }
        public string PropertiesJson { get; set; }

        public static QsDimesion Create(GenericDimension dimension)
        {
            var properties = dimension.Properties;
            return new QsDimesion
            {
                Id = properties.Get<string>("qInfo.qId"),
                Name = properties.Get<string>("qMetaDef.title"),
                PropertiesJson = ToJson(properties)
            };
        }

        public GenericDimensionProperties ToProperties()
        {
            var properties = new GenericDimensionProperties();
            properties.ReadJson(new JsonTextReader(new StringReader(PropertiesJson)));
            return properties;
        }

        internal static string ToJson(AbstractStructure properties)
        {
            var stringBuilder = new StringBuilder();
            using (var jsonTextWriter = new JsonTextWriter(new StringWriter(stringBuilder)) { Formatting = Formatting.Indented })
            {
                properties.WriteJson(jsonTextWriter);
            }
            return stringBuilder.ToString();
        }
    }
}
