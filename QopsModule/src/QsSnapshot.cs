/*
 * Wraps a bookmark's properties as a snapshot. Create copies them by writing the bookmark's
 * properties to JSON and reading that text into a new GenericBookmarkProperties. ShouldProcess is
 * left out of the JSON, so it reads back as true.
 */
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Qlik.Engine;

namespace QopsModule
{
    public class QsSnapshot
    {
        private string _id;
        [JsonIgnore] public bool ShouldProcess { get; set; } = true;

        public string Id
        {
            // Create never sets _id, so Id comes from Properties.Info.Id until a value is
            // assigned.
            get { return _id ?? Properties.Info.Id; }
            set { _id = value; }
        }

        public GenericBookmarkProperties Properties { get; set; }

        
        public static QsSnapshot Create(GenericBookmark snapshot)
        {
            var stringBuilder = new StringBuilder();

            using (var stringWriter = new StringWriter(stringBuilder))
            using (var jsonTextWriter = new JsonTextWriter(stringWriter) {Formatting = Formatting.Indented})
            {
                snapshot.Properties.WriteJson(jsonTextWriter);

                var propertiesJson = stringBuilder.ToString();

                var properties = new GenericBookmarkProperties();

                using (var jsonTextReader =
                    new JsonTextReader(new StringReader(propertiesJson)))
                {
                    properties.ReadJson(jsonTextReader);
                    return new QsSnapshot
                    {
                        Properties = properties,
                    };
                }
            }
        }

        public GenericBookmarkProperties ToProperties()
        {
            // Returns the held instance itself, not a copy.
            return Properties;
        }
    }
}
