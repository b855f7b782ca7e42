/*
 * Captures a sheet's properties both as JSON text and as a parsed JObject, and rebuilds
 * SheetProperties from them for an app. Create writes the properties out after swapping the source
 * app id in the thumbnail URL for "_self". ToProperties reads the JSON back and swaps "_self" for
 * the target app's id, so the captured form is not tied to one app.
 */
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Qlik.Sense.Client;
using Qlik.Sense.JsonRpc;
using Qlik.Engine;
using Qlik.Sense.Client.Visualizations;
using QopsModule.Helpers;

namespace QopsModule
{
    public class QsSheetProperties
    {
        public string Id { get; set; }
        public JObject Properties { get; set; }
        public string PropertiesJson { get; set; }
        
        public static QsSheetProperties Create(ISheet sheet, IApp app)
        {
            sheet.Properties.Cells = null;
            
            if (sheet != null)
            {
                // Example: a thumbnail URL containing the source app id becomes the same URL with
                // "_self" in its place. A sheet with no thumbnail URL is left as it is.
                if (sheet.Properties?.Thumbnail?.StaticContentUrlDef?.Url != null)
                {
                    sheet.Properties.Thumbnail.StaticContentUrlDef.Url =
                        sheet.Properties.Thumbnail.StaticContentUrlDef.Url
                            .Replace(app.GetAppIdentifier().AppId, "_self");   
                }
            }

            var stringBuilder = new StringBuilder();

            var stringWriter = new StringWriter(stringBuilder);
            var jsonTextWriter = new JsonTextWriter(stringWriter) { Formatting = Formatting.Indented };
            sheet.Properties.WriteJson(jsonTextWriter);
            return new QsSheetProperties
            {
                Id = sheet.Id,
                Properties = JObject.Parse(stringBuilder.ToString()),
                PropertiesJson = stringBuilder.ToString()
            };

        }

        public SheetProperties ToProperties(IApp app, QopsMode mode)
        {
            // Properties takes precedence when it is set: it is written back into PropertiesJson,
            // so edits made to the JObject are what gets read. Otherwise PropertiesJson must
            // already hold the JSON.
            if (Properties != null)
            {
                PropertiesJson = Properties.ToString();
            }
            
            var newSheetProperties = new SheetProperties();
            newSheetProperties.ReadJson(new JsonTextReader(new StringReader(PropertiesJson)));
            
            if (app != null && newSheetProperties != null)
            {
                if (newSheetProperties.Thumbnail?.StaticContentUrlDef?.Url != null)
                {
                    newSheetProperties.Thumbnail.StaticContentUrlDef.Url =
                        newSheetProperties.Thumbnail.StaticContentUrlDef.Url.ChangeThumbnail(mode)
                            .Replace("_self", app.GetAppIdentifier().AppId);
                }
            }

            return newSheetProperties;
        }
    }
}
