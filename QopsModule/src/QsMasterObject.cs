using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Qlik.Engine;

namespace QopsModule
{
    /// <summary>
    /// A master visualization with its child objects: its id and name, with its properties as JSON
    /// (kept in a -Data.json file beside it).
    /// </summary>
    public class QsMasterObject
    {
        [JsonIgnore] public bool ShouldProcess { get; set; } = true;
        public string Id { get; set; }
        public string Name { get; set; }
        public string PropertiesJson { get; set; }
        public IEnumerable<QsMasterObject> Children { get; set; }

        public static QsMasterObject Create(GenericObject masterObject)
        {
            var properties = masterObject.Properties;
            return new QsMasterObject
            {
                Id = properties.Info.Id,
                Name = properties.MetaDef.Get<string>("title"),
                PropertiesJson = QsDimesion.ToJson(properties),
                Children = masterObject.GetChildInfos().Select(x => Create(x.AsObject<GenericObject>())).ToList()
            };
        }

        public GenericObjectProperties ToProperties()
        {
            var properties = new GenericObjectProperties();
            properties.ReadJson(new JsonTextReader(new StringReader(PropertiesJson)));
            return properties;
        }
    }
}
