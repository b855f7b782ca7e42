// Part of the stand-in for Qlik Cloud: what the tenant holds besides the apps, in memory (spaces,
// extensions, data connections), and what an app holds in the cloud (its space, its origin; its
// media files are its content library, QlikApp.Content). The apps are those of QlikState, the
// same the engine opens.

using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public partial class QlikState
    {
        public List<CloudSpace> Spaces { get; } = new List<CloudSpace>();
        public List<Extension> CloudExtensions { get; } = new List<Extension>();
        /// <summary>
        /// The data connections, each as the record it was created with, and its id.
        /// </summary>
        public List<JObject> CloudDataConnections { get; } = new List<JObject>();
    }

    public partial class QlikApp
    {
        /// <summary>
        /// The space it is in; null in the owner's personal space.
        /// </summary>
        public string SpaceId { get; set; }
        /// <summary>
        /// The app it was published from.
        /// </summary>
        public string OriginAppId { get; set; }
    }

    public class CloudSpace
    {
        public string Id { get; } = Guid.NewGuid().ToString();
        public string Name { get; set; }
        /// <summary>
        /// shared, managed or data.
        /// </summary>
        public string Type { get; set; }
        public string Description { get; set; }
        public QlikUser Owner { get; set; }
        public DateTime CreatedAt { get; } = DateTime.UtcNow;

        public JObject ToJson()
        {
            return new JObject { ["id"] = Id, ["name"] = Name, ["type"] = Type, ["description"] = Description, ["ownerId"] = Owner?.Id, ["createdAt"] = CreatedAt };
        }
    }
}
