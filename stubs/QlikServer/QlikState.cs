// Part of the stand-in for Qlik Sense Enterprise: what the server holds, in memory. One instance
// per process; whoever reads or changes it locks it (lock (state)). State of later areas goes in
// files of their own (partial classes).

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public partial class QlikState
    {
        public List<QlikApp> Apps { get; } = new List<QlikApp>();
        public List<QlikStream> Streams { get; } = new List<QlikStream>();
        public List<QlikUser> Users { get; } = new List<QlikUser>();

        public QlikApp App(string id)
        {
            return Apps.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// The user with this directory and id, added on the first sign-in as the server does.
        /// </summary>
        public QlikUser User(string userDirectory, string userId)
        {
            lock (this)
            {
                var user = Users.FirstOrDefault(x => string.Equals(x.UserDirectory, userDirectory, StringComparison.OrdinalIgnoreCase) && string.Equals(x.UserId, userId, StringComparison.OrdinalIgnoreCase));
                if (user == null)
                {
                    user = new QlikUser { UserDirectory = userDirectory, UserId = userId, Name = userId };
                    Users.Add(user);
                }
                return user;
            }
        }
    }

    public class QlikUser
    {
        public string Id { get; } = Guid.NewGuid().ToString();
        public string UserDirectory { get; set; }
        public string UserId { get; set; }
        public string Name { get; set; }

        public JObject ToJson()
        {
            return new JObject { ["id"] = Id, ["userId"] = UserId, ["userDirectory"] = UserDirectory, ["name"] = Name };
        }
    }

    public class QlikStream
    {
        public string Id { get; } = Guid.NewGuid().ToString();
        public string Name { get; set; }

        public JObject ToJson()
        {
            return new JObject { ["id"] = Id, ["name"] = Name };
        }
    }

    public partial class QlikApp
    {
        public string Id { get; } = Guid.NewGuid().ToString();
        public string Name { get; set; }
        public QlikUser Owner { get; set; }
        /// <summary>
        /// The stream it is published to; null while it is not published.
        /// </summary>
        public QlikStream Stream { get; set; }
        public DateTime? PublishTime { get; set; }
        public bool Published => Stream != null;
        /// <summary>
        /// The app's own properties (NxAppProperties: qTitle, description, qThumbnail, ...).
        /// </summary>
        public JObject Properties { get; set; } = new JObject();
        public string Script { get; set; } = "";
        /// <summary>
        /// What the app holds besides its properties and script (generic objects and their children,
        /// dimensions, measures, bookmarks, variables), in the order they were made.
        /// </summary>
        public List<QlikObject> Objects { get; } = new List<QlikObject>();
        public DateTime? LastReloadTime { get; set; }
        public DateTime CreatedDate { get; } = DateTime.UtcNow;
        public DateTime ModifiedDate { get; set; } = DateTime.UtcNow;

        public string Thumbnail => (string)Properties.SelectToken("qThumbnail.qUrl") ?? "";
        public string Description => (string)Properties["description"] ?? "";

        /// <summary>
        /// The size of what the app holds: its name, properties, script and objects.
        /// </summary>
        public long FileSize => Encoding.UTF8.GetByteCount(Name + Properties.ToString(Formatting.None) + Script + string.Concat(Objects.Select(x => x.Properties.ToString(Formatting.None))));
    }
}
