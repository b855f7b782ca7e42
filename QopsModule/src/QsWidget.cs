/*
 * Captures a visualization object on a sheet as JSON, with its children and with its position and
 * size from the sheet's cell grid, and turns it back into GenericObjectProperties for a target
 * app. Capture puts "_self" in place of the source app id in Properties, and ToProperties reverses
 * that for the target app. Serialized widgets carry children only as ids under "Children".
 * GetUpdatedWidgetStructure brings JSON that nests full child objects down to that form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Qlik.Engine;
using Qlik.Sense.Client;
using Qlik.Sense.Client.Visualizations;
using Qlik.Sense.JsonRpc;
using QopsModule.Helpers;

namespace QopsModule
{
    public class QSWidget
    {
        private List<QSWidget> _children;
        
        /// <summary>
        /// JsonIgnore keeps the full child list out of the JSON. The setter needs a non-null list
        /// because ChildrenIds is derived from it at once. That id sequence is lazy, so later
        /// changes to the list show through.
        /// </summary>
        [JsonIgnore]
        [JsonProperty(PropertyName = "ChildrenFull")]
        public List<QSWidget> Children
        {
            internal get => _children;
            set
            {
                _children = value;
                ChildrenIds = Children.Select(x => x.Id);
            }
        }
        
        public int Column { get; set; }
        public int Height { get; set; }
        public string Id { get; set; }

        [JsonProperty(PropertyName = "Children")]
        public IEnumerable<string> ChildrenIds { get; set; }
        
        public JObject Properties { get; set; }
        public int Row { get; set; }
        public string Title { get; set; }
        public string Type { get; set; }
        public string WidgetJson { get; set; }
        public int Width { get; set; }

        public static QSWidget Create(GenericObject genericObject, ISheet sheet, IApp app)
        {
            // Any failure yields null. CreateWidget drops null children, so a child that fails is
            // left out while its parent is kept.
            try
            {
                return CreateWidget(genericObject, sheet, app);
            }
            catch (Exception)
            {
                return null;
            }
                        
        }

        /// <summary>
        /// Convert Properties to a GenericObjectProperties.
        /// </summary>
        /// <returns>Resulting GenericObjectProperties</returns>
        public GenericObjectProperties ToProperties(IApp app, QopsMode mode)
        {
            if (Properties != null)
            {
                // Every "_self" in the text is replaced, not only those in URLs. When Properties
                // is null, WidgetJson is read unchanged and still holds the app id it was captured
                // with.
                WidgetJson = Properties.ToString().ChangeThumbnail(mode).Replace("_self", app.GetAppIdentifier().AppId);
            }

            var newGenObject = new GenericObjectProperties();

            newGenObject.ReadJson(new JsonTextReader(new StringReader(WidgetJson)));
            return newGenObject;
        }

        public static string GetUpdatedWidgetStructure(string widgetText)
        {
            var widgetObject = JsonConvert.DeserializeObject<JObject>(widgetText);
            
            var children = (JArray) widgetObject["Children"];
            // Example: Children [{"Id":"a",...},{"Id":"b",...}] becomes ["a","b"]. If the entries
            // are already plain ids, indexing them throws and the catch keeps the text unchanged,
            // so the call can be repeated. The input must have a Children array.
            if (children.Any())
            {
                try
                {
                    var ids = children.Select(x => x["Id"]).ToList();
                    
                    widgetObject["Children"] = JArray.FromObject(ids);
                    widgetText = JsonConvert.SerializeObject(widgetObject, Formatting.Indented);
                }
                catch
                {
                    //ignored
                }
                
            }

            return widgetText;
        }

        public void ChangeType(string newType)
        {
            // Example: changing Type "barchart" to "linechart" rewrites every JSON string exactly
            // equal to "barchart", wherever it sits. WidgetJson is not updated, so ToProperties
            // picks up the change only through Properties.
            var json = JsonConvert.SerializeObject(Properties).Replace($@"""{Type}""", $@"""{newType}""");
            Type = newType;
            Properties = JsonConvert.DeserializeObject<JObject>(json);
        }

        /// <summary>
        /// Create a QSWidget from a GenericObject
        /// </summary>
        /// <param name="genericObject">Generic Object</param>
        /// <param name="sheet">Container sheet</param>
        /// <param name="app">source app</param>
        /// <returns>Resulting QSWidget</returns>
        private static QSWidget CreateWidget(GenericObject genericObject, ISheet sheet, IApp app)
        {
            ISheetCell sheetCell = null;     
            // If several cells carry the object's id, the last one wins. With no match, Row,
            // Column, Width and Height stay 0.
            foreach (var cell in sheet.Properties.Cells)
            {
                if (cell.Name == genericObject.Id)
                {
                    sheetCell = cell;
                }
            }     

            var stringBuilder = new StringBuilder();
            var stringWriter = new StringWriter(stringBuilder);
            var jsonTextWriter = new JsonTextWriter(stringWriter) { Formatting = Formatting.Indented };
            genericObject.Properties.WriteJson(jsonTextWriter);

            var childInfos = genericObject.GetChildInfos();
            var children = childInfos.Select(x => genericObject.GetChild(x.Id));
            var childrenWidgets = children.Select(x => Create(x, sheet, app)).Where(x => x != null).ToList();
            
            var visBaseProps = genericObject.Properties.As<VisualizationBaseProperties>();
          
            // WidgetJson keeps the text with the real app id, while Properties gets "_self" in its
            // place.
            return new QSWidget
            {
                Row = sheetCell != null ? sheetCell.Row : 0,
                Column = sheetCell != null ? sheetCell.Col : 0,
                Width = sheetCell != null ? sheetCell.Colspan : 0,
                Height = sheetCell != null ? sheetCell.Rowspan : 0,
                WidgetJson = stringBuilder.ToString(),
                Id = genericObject.Properties.Info.Id,
                Title = visBaseProps.Title,
                Type = genericObject.Properties.Info.Type,
                Children = childrenWidgets,
                Properties = JObject.Parse(stringBuilder.ToString().Replace(app.GetAppIdentifier().AppId, "_self"))
            };
        }
    }
}
