/*
 * Stream filter entry that serves both as id-and-name output with lowercase JSON keys and as an
 * app filter carrying an owner, a published flag and a stream.
 */
using Newtonsoft.Json;

namespace QopsModule
{
    public class QsStreamFilter : IQlikSenseBaseOutput, QopsModule.Helpers.IAppFilter
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        public QopsOwner Owner { get; set; }
        public bool Published { get; set; }
        public string Stream { get; set; }
    }
}
