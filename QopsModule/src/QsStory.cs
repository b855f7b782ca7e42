/*
 * Captures a story object as JSON text and a JObject, plus a tree of slides, and turns the story
 * part back into GenericObjectProperties. Create walks the story's children into slides and each
 * slide's children into items, and items recurse to any depth. Slides and items keep their
 * Properties objects as given; only the story itself goes through JSON.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Qlik.Engine;
using Qlik.Sense.Client;
using Qlik.Sense.JsonRpc;

namespace QopsModule
{
    public class QsStory
    {
        [JsonIgnore] public bool ShouldProcess { get; set; } = true;
        public string Id { get; set; }

        public JObject Properties { get; set; }

        public string PropertiesJson { get; set; }

        public IEnumerable<QsStorySlide> Slides { get; set; }

        public static QsStory Create(IGenericObject story)
        {
            var stringBuilder = new StringBuilder();
            var stringWriter = new StringWriter(stringBuilder);
            var jsonTextWriter = new JsonTextWriter(stringWriter) {Formatting = Formatting.Indented};
            story.Properties.WriteJson(jsonTextWriter);

            // ToList forces the whole slide tree to be read here, while the story is at hand,
            // rather than on a later enumeration.
            return new QsStory
            {
                Id = story.Layout.Info.Id,
                PropertiesJson = stringBuilder.ToString(),
                Properties = JObject.Parse(stringBuilder.ToString()),
                Slides = story.GetChildInfos().Select(x => QsStorySlide.Create(x.AsObject<GenericObject>())).ToList()
            };
        }

        public GenericObjectProperties ToProperties()
        {
            // As in QsSheetProperties, a set Properties wins and is written back into
            // PropertiesJson before parsing.
            if (Properties != null)
            {
                PropertiesJson = Properties.ToString();
            }
            
            var storyProperties = new GenericObjectProperties();
            storyProperties.ReadJson(new JsonTextReader(new StringReader(PropertiesJson)));

            return storyProperties;
        }
    }

    public class QsStorySlide
    {
        public IEnumerable<QsStorySlideItem> Items { get; set; }

        public GenericObjectProperties Properties { get; set; }

        public static QsStorySlide Create(GenericObject slide)
        {
            var slideItems = slide.GetChildInfos()
                .Select(x => QsStorySlideItem.Create(x.AsObject<GenericObject>()))
                .ToList();

            return new QsStorySlide
            {
                Items = slideItems,
                Properties = slide.Properties,
            };
        }
    }

    public class QsStorySlideItem
    {
        public IEnumerable<QsStorySlideItem> Items { get; set; }
        public GenericObjectProperties Properties { get; set; }

        internal static QsStorySlideItem Create(GenericObject slideItem)
        {
            // Recurses through Create for each child, so an item with no children ends the walk
            // with an empty list.
            var slideItems = slideItem.GetChildInfos()
                .Select(x => Create(x.AsObject<GenericObject>()))
                .ToList();

            return new QsStorySlideItem
            {
                Items = slideItems,
                Properties = slideItem.Properties,
            };
        }
    }
}
