using System.IO;
using Newtonsoft.Json;
using Qlik.Engine;

namespace QopsModule
{
    /// <summary>
    /// A master measure: its id and name, with its properties as JSON (kept in a -Data.json file
    /// beside it).
    /// </summary>
    public class QsMeasure
    {
        [JsonIgnore] public bool ShouldProcess { get; set; } = true;
        public string Id { get; set; }
        public string Name { get; set; }
        public string PropertiesJson { get; set; }

        public static QsMeasure Create(GenericMeasure measure)
        {
            var properties = measure.Properties;
            return new QsMeasure
            {
                Id = properties.Get<string>("qInfo.qId"),
                Name = properties.Get<string>("qMetaDef.title"),
                PropertiesJson = QsDimesion.ToJson(properties)
            };
        }

        public GenericMeasureProperties ToProperties()
        {
            var properties = new GenericMeasureProperties();
            properties.ReadJson(new JsonTextReader(new StringReader(PropertiesJson)));
            return properties;
        }
    }
}
