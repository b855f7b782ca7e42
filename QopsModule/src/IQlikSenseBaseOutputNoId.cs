/*
 * Name-only variant, serialised under the lowercase JSON key name.
 */
using Newtonsoft.Json;

namespace QopsModule
{
    public interface IQlikSenseBaseOutputNoId
    {
        [JsonProperty(PropertyName = "name")]
        string Name { get; set; }
    }
}
