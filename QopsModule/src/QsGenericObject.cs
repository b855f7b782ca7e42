using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Qlik.Engine;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// An app-level object that is not a sheet or master item (colour maps, app properties) with
    /// its children. The app id in its properties is stored as "_self".
    /// </summary>
    public class QsGenericObject
    {
        [JsonIgnore] public bool ShouldProcess { get; set; } = true;
        public string Id { get; set; }
        public string PropertiesJson { get; set; }
        public IEnumerable<QsGenericObject> Children { get; set; }

        public static QsGenericObject Create(GenericObject genericObject, IApp app)
        {
            return new QsGenericObject
            {
                Id = genericObject.Id,
                PropertiesJson = QsDimesion.ToJson(genericObject.Properties).Replace(app.GetAppIdentifier().AppId, "_self"),
                Children = genericObject.GetChildInfos().Select(x => Create(x.AsObject<GenericObject>(), app)).ToList()
            };
        }

        /// <summary>
        /// The properties for the app in the given mode: thumbnails in its URL layout and "_self"
        /// turned into its id.
        /// </summary>
        public GenericObjectProperties ToProperties(IApp app, QopsMode mode)
        {
            var properties = new GenericObjectProperties();
            var json = PropertiesJson.ChangeThumbnail(mode).Replace("_self", app.GetAppIdentifier().AppId);
            properties.ReadJson(new JsonTextReader(new StringReader(json)));
            return properties;
        }
    }
}
