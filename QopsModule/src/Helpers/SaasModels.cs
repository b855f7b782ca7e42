using Newtonsoft.Json;
using System;

namespace QopsModule.Helpers
{
    /// <summary>
    /// JSON shapes of cloud tenant responses; property names are lower camel case so
    /// Newtonsoft.Json maps them without attributes.
    /// </summary>
    public class Attributes
    {
        public string _resourcetype { get; set; }
        public DateTime? createdDate { get; set; }
        public string description { get; set; }
        public string dynamicColor { get; set; }
        public bool encrypted { get; set; }
        public bool hasSectionAccess { get; set; }
        public string id { get; set; }
        public DateTime? lastReloadTime { get; set; }
        public DateTime? modifiedDate { get; set; }
        public string name { get; set; }
        public string originAppId { get; set; }
        public string owner { get; set; }
        public string ownerId { get; set; }
        public bool published { get; set; }
        public string publishTime { get; set; }
        public string spaceId { get; set; }
        public string thumbnail { get; set; }
    }

    public class Bundle
    {
        public string description { get; set; }
        public string id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Empty on purpose in shape: any properties in the response are dropped when deserialized.
    /// </summary>
    public class Dependencies
    {
    }

    public class GetExtensionsResponse
    {
        public QlikSaasExtension[] data { get; set; }
    }

    public class Links
    {
        public Self self { get; set; }
    }

    /// <summary>
    /// Same link type as Links but with collections and open links, as used on an item.
    /// </summary>
    public class Links1
    {
        public Self collections { get; set; }
        public Self open { get; set; }
        public Self self { get; set; }
    }


    public class Meta
    {
        public string[] actions { get; set; }
        public object[] collections { get; set; }
        public bool isFavorited { get; set; }
        public object[] tags { get; set; }
    }

    /// <summary>
    /// Like Attributes but with spaceId and without encrypted.
    /// </summary>
    public class Resourceattributes
    {
        public string _resourcetype { get; set; }
        public DateTime? createdDate { get; set; }
        public string description { get; set; }
        public string dynamicColor { get; set; }
        public bool hasSectionAccess { get; set; }
        public string id { get; set; }
        public DateTime? lastReloadTime { get; set; }
        public DateTime? modifiedDate { get; set; }
        public string name { get; set; }
        public string originAppId { get; set; }
        public string owner { get; set; }
        public string ownerId { get; set; }
        public bool published { get; set; }
        public string publishTime { get; set; }
        public string spaceId { get; set; }
        public string thumbnail { get; set; }
    }

    /// <summary>
    /// Declared as int, so a size above int.MaxValue makes deserialization fail.
    /// </summary>
    public class Resourcesize
    {
        public int appFile { get; set; }
        public int appMemory { get; set; }
    }

    /// <summary>
    /// One entry of the items list; the timestamps are nullable so items without them still
    /// deserialize.
    /// </summary>
    public class QlikSaasItem
    {
        public string[] actions { get; set; }
        public object[] collectionIds { get; set; }
        public DateTime? createdAt { get; set; }
        public string creatorId { get; set; }
        public string id { get; set; }
        public bool isFavorited { get; set; }
        public Links1 links { get; set; }
        public Meta meta { get; set; }
        public string name { get; set; }
        public string ownerId { get; set; }
        public Resourceattributes resourceAttributes { get; set; }
        public DateTime? resourceCreatedAt { get; set; }
        public object resourceCustomAttributes { get; set; }
        public string resourceId { get; set; }
        public DateTime? resourceReloadEndTime { get; set; }
        public string resourceReloadStatus { get; set; }
        public Resourcesize resourceSize { get; set; }
        public string resourceSubType { get; set; }
        public string resourceType { get; set; }
        public DateTime? resourceUpdatedAt { get; set; }
        public string tenantId { get; set; }
        public DateTime? updatedAt { get; set; }
        public string updaterId { get; set; }
    }

    public class QlikSaasApp
    {
        public Attributes attributes { get; set; }
    }

    /// <summary>
    /// createdAt and updateAt are not nullable, unlike deprecated; a missing value stays at
    /// DateTime.MinValue and a JSON null fails. updateAt is spelled as it stands, so it only binds
    /// a JSON field of that exact name apart from case.
    /// </summary>
    public class QlikSaasExtension
    {
        public string author { get; set; }
        public Bundle bundle { get; set; }
        public bool bundled { get; set; }
        public string checksum { get; set; }
        public DateTime createdAt { get; set; }
        public Dependencies dependencies { get; set; }
        public DateTime? deprecated { get; set; }
        public string description { get; set; }
        public SaasFile file { get; set; }
        public string homepage { get; set; }
        public string icon { get; set; }
        public string id { get; set; }
        public string keywords { get; set; }
        public string license { get; set; }
        public string Name { get; set; }
        public string preview { get; set; }
        public string qextFilename { get; set; }
        public string qextVersion { get; set; }
        public string repository { get; set; }
        public bool supernova { get; set; }
        public string supplier { get; set; }
        public object[] tags { get; set; }
        public string tenantId { get; set; }
        public string type { get; set; }
        public DateTime updateAt { get; set; }
        public string userId { get; set; }
        public string version { get; set; }
    }


    /// <summary>
    /// Sets the extension type tag "QopsCloud" at construction so cloud extensions can be told
    /// apart from other QlikSenseExtension instances.
    /// </summary>
    public class QlikSaasExtensionWithFile : QlikSenseExtension
    {
        public QlikSaasExtensionWithFile()
        {
            this.qopsExtensionType = "QopsCloud";
        }

        public string Id { get; set; }
        public QlikSaasExtension Extension { get; set; }
        /// <summary>
        /// The stream is held, not opened here; whoever sets it is responsible for disposing it.
        /// </summary>
        public System.IO.Stream File { get; set; }
    }

    /// <summary>
    /// Empty shape: the file object in the response is accepted but none of its content is kept.
    /// </summary>
    public class SaasFile
    {


    }


    public class SaasItemsResponse
    {
        /// <summary>
        /// A page of items; links carries the self link returned with it.
        /// </summary>
        public QlikSaasItem[] data { get; set; } 
        public Links links { get; set; }
    }

    public class Self
    {
        public string href { get; set; }
    }
}
