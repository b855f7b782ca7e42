using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace QopsModule
{
    public class Owner
    {
        public string id { get; set; }
        public string name { get; set; }
        public object privileges { get; set; }
        public string userDirectory { get; set; }
        public string userId { get; set; }
    }

    /// <summary>
    /// Both collections default to empty arrays, so an instance built without them can be
    /// enumerated at once; deserializing JSON that holds an explicit null still sets null.
    /// </summary>
    public class ExtensionProperty
    {
        public string server {get;set;}

        public IEnumerable<ExtensionCustomProperty> customProperties { get; set; } = Array.Empty<ExtensionCustomProperty>();

        public IEnumerable<Tag> tags { get; set; } = Array.Empty<Tag>();

    }

    public class Whitelist
    {
        public string id { get; set; }
        public int libraryType { get; set; }
        public object privileges { get; set; }
    }

    /// <summary>
    /// Adds the audit fields of a full tag record to the basic tag info; the JsonProperty names
    /// equal the property names, so they only pin the serialized names explicitly.
    /// </summary>
    public class QrsTagFull : QsTagInfo
    {
        /// <summary>
        /// DateTime is not nullable here, so a missing value stays at DateTime.MinValue, while a
        /// JSON null fails to deserialize.
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public DateTime createdDate { get; set; }

        [JsonProperty(PropertyName = "modifiedByUserName")]
        public string modifiedByUserName { get; set; }

        [JsonProperty(PropertyName = "modifiedDate")]
        public DateTime modifiedDate { get; set; }

        [JsonProperty(PropertyName = "schemaPath")]
        public string schemaPath { get; set; }
    }

    public class QsTagInfo : QlikSenseBaseOutput
    {
        #region JSON properties
        [JsonProperty(PropertyName = "privileges")]
        public string Privileges { get; set; }
        #endregion JSON properties
    }
}
