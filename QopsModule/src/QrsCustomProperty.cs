/*
 * A custom property definition from the repository, with its allowed choice values, the object
 * types it applies to and its value type. QrsCustomPropertyFull re-declares Id with a public
 * getter, so the id can be read outside this assembly.
 */
using Newtonsoft.Json;

namespace QopsModule
{
    public class QrsCustomProperty : QlikSenseBaseOutputNoId
    {
        public string Id { internal get; set; }
        [JsonProperty(PropertyName = "choiceValues")]
        public string[] ChoiceValues { get; set; }
        public string description { get; set; }
        [JsonProperty(PropertyName = "objectTypes")]
        public string[] ObjectTypes { get; set; }
        public object privileges { get; set; }
        [JsonProperty(PropertyName = "valueType")]
        public string ValueType { get; set; }
    }

    public class QrsCustomPropertyFull : QrsCustomProperty
    {
        new public string Id { set; get; }
    }
}
