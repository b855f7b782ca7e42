// Part of the stand-in for Qlik Cloud: what the tenant holds besides the apps, in memory (spaces,
// extensions, data connections), and what an app holds in the cloud (its space, its origin; its
// media files are its content library, QlikApp.Content). The apps are those of QlikState, the
// same the engine opens.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public partial class QlikState
    {
        public List<CloudSpace> Spaces { get; } = new List<CloudSpace>();
        public List<CloudExtension> CloudExtensions { get; } = new List<CloudExtension>();
        /// <summary>
        /// The data connections, each as the record it was created with, and its id.
        /// </summary>
        public List<JObject> CloudDataConnections { get; } = new List<JObject>();

        // What makes an app the app it is; CopyApp leaves these to the caller.
        private static readonly string[] Identity = { "Id", "Name", "Owner", "Stream", "PublishTime", "SpaceId", "OriginAppId", "CreatedDate" };

        /// <summary>
        /// Copies all that source holds (properties, script, objects, data, media files, reload
        /// time, and whatever else the app records) into target, as copies of their own; target
        /// keeps its id, name, owner, space, origin and publish state.
        /// </summary>
        public void CopyApp(QlikApp source, QlikApp target)
        {
            foreach (var field in typeof(QlikApp).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!Identity.Contains(field.Name.TrimStart('<').Split('>')[0]))
                {
                    field.SetValue(target, Clone(field.GetValue(source)));
                }
            }
            target.Properties["qTitle"] = target.Name;
        }

        // A deep copy; users, streams, strings and file contents are shared.
        private static object Clone(object value)
        {
            switch (value)
            {
                case null:
                case string:
                case byte[]:
                case QlikUser:
                case QlikStream:
                    return value;
                case JToken token:
                    return token.DeepClone();
                case Array array:
                    var arrayCopy = (Array)array.Clone();
                    for (var i = 0; i < array.Length; i++)
                    {
                        arrayCopy.SetValue(Clone(array.GetValue(i)), i);
                    }
                    return arrayCopy;
                case IDictionary dictionary:
                    var dictionaryCopy = (IDictionary)Activator.CreateInstance(value.GetType());
                    foreach (DictionaryEntry entry in dictionary)
                    {
                        dictionaryCopy[entry.Key] = Clone(entry.Value);
                    }
                    return dictionaryCopy;
                case IList list:
                    var listCopy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var item in list)
                    {
                        listCopy.Add(Clone(item));
                    }
                    return listCopy;
            }
            if (value.GetType().IsValueType)
            {
                return value;
            }
            var copy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(value, null);
            foreach (var field in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                field.SetValue(copy, Clone(field.GetValue(value)));
            }
            return copy;
        }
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
        /// <summary>
        /// Marks the app reloaded now, as a reload in the engine does.
        /// </summary>
        public void MarkReloaded()
        {
            LastReloadTime = ModifiedDate = DateTime.UtcNow;
        }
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

    /// <summary>
    /// An extension: the zip file it was uploaded as, and what its .qext file tells.
    /// </summary>
    public class CloudExtension
    {
        public string Id { get; } = Guid.NewGuid().ToString();
        public JObject Record { get; set; }
        public byte[] File { get; set; }
        public string Name => (string)Record["name"];
    }
}
