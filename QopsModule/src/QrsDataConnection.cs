/*
 * Repository data-connection records and their conversion into the module's DataConnection.
 * QrsDataConnectionInfo carries the connection fields. QrsDataConnectionFull adds tags and custom
 * properties. ToQopsDataConnection copies the connection fields across and groups those two lists
 * per server through QrsExtensionFull.ToProperties.
 */
using Newtonsoft.Json;
using QopsModule.Dtos.QlikSense;
using System;
using System.Collections.Generic;

namespace QopsModule
{
    public class QrsDataConnectionFull : QrsDataConnectionInfo
    {
        [JsonProperty(PropertyName = "tags")]
        public List<Tag> Tags { set; get; }
        [JsonProperty(PropertyName = "customProperties")]
        public List<QopsCustomProperty> CustomProperties { set; get; }

        /// <summary>
        /// Tags and CustomProperties must both be non-null, because ToProperties groups them
        /// directly. Any tag with an empty server is assigned the given server, and that value is
        /// written onto the Tag objects in Tags.
        /// </summary>
        public DataConnection ToQopsDataConnection(string server)
        {
            return new DataConnection
            {
                Name = Name,
                Properties = QrsExtensionFull.ToProperties(
                        Tags, CustomProperties, server),
                Architecture = Architecture,
                ConnectionString = ConnectionString,
                Id = Id,
                LogOn = LogOn,
                SchemaPath = SchemaPath,
                ModifiedDate = ModifiedDate,
                Owner = Owner,
                Type = Type,
                Username = Username
            };
        }
    }

    public class QrsDataConnectionInfo : QlikSenseBaseOutputNoId, IDataConnection
    {
        /// <summary>
        /// The getter is internal; ToQopsDataConnection can still read it because it is in the same
        /// assembly.
        /// </summary>
        public string Id { internal get; set; }
        [JsonProperty(PropertyName = "architecture")]
        public string Architecture { get; set; }
        [JsonProperty(PropertyName = "connectionstring")]
        public string ConnectionString { get; set; }
        [JsonProperty(PropertyName = "logOn")]
        public int LogOn { get; set; }
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }
        /// <summary>
        /// JsonIgnore takes precedence over the JsonProperty beside it, so this value is neither
        /// read from nor written to JSON.
        /// </summary>
        [JsonIgnore]
        [JsonProperty(PropertyName = "modifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [JsonProperty(PropertyName = "owner")]
        public QrsOwner Owner { get; set; }
        [JsonProperty(PropertyName = "schemaPath")]
        public string SchemaPath { get; set; }
    }
}
