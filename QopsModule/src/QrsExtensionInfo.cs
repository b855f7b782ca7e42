/*
 * An extension summary record that adds a privileges string to the base output fields.
 */
using Newtonsoft.Json;

namespace QopsModule
{
    public class QrsExtensionInfo : QlikSenseBaseOutput
    {
        [JsonProperty(PropertyName = "privileges")]
        public string Privileges { get; set; }
    }
}
