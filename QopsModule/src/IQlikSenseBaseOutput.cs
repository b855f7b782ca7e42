/*
 * Id and name pair serialised under the lowercase JSON keys id and name.
 */
using Newtonsoft.Json;

namespace QopsModule
{
    public interface IQlikSenseBaseOutput
    {
        [JsonProperty(PropertyName = "id")]
        string Id { get; set; }
        [JsonProperty(PropertyName = "name")]
        string Name { get; set; }
    }
}
