/*
 * A tag as read from the repository, with ToTag copying its name and privileges into a Tag that
 * records which server it came from.
 */
using Newtonsoft.Json;

namespace QopsModule
{
    public class QlikSenseTag : QlikSenseBaseOutputNoId
    {
        /// <summary>
        /// The getter is internal, so only code in this assembly can read the id back.
        /// </summary>
        public string Id { internal get; set; }
        [JsonProperty(PropertyName = "privileges")]
        public string Privileges { set; get; }
        public Tag ToTag(string server)
        {
            return new Tag
            {
                Name = Name,
                Privileges = Privileges,
                server = server
            };
        }
    }
}
