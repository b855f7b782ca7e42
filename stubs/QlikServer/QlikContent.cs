// Part of the stand-in for Qlik Sense Enterprise: what an app holds inside (its objects, the data
// of its fields with their selections, its app content files), and which users' sessions opened
// an app without data. In memory, as the rest of the state.

using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public partial class QlikState
    {
        /// <summary>
        /// The sessions ("user id app id") that opened an app without its data: they see no fields
        /// and no selections until they reload it.
        /// </summary>
        public HashSet<string> NoDataSessions { get; } = new HashSet<string>();
    }

    public partial class QlikApp
    {
        /// <summary>
        /// The fields the reloads loaded, in load order, with their selections.
        /// </summary>
        public List<QlikField> Fields { get; } = new List<QlikField>();

        /// <summary>
        /// The app's content library: files by name, served at /appcontent/{app id}/{name}; in Qlik
        /// Cloud, its media files by path at /api/v1/apps/{app id}/media/files/{path}.
        /// </summary>
        public Dictionary<string, byte[]> Content { get; } = new Dictionary<string, byte[]>();

        /// <summary>
        /// Session objects (lists, current selections) by id: neither saved nor among the app's
        /// objects.
        /// </summary>
        public Dictionary<string, QlikObject> SessionObjects { get; } = new Dictionary<string, QlikObject>();

        /// <summary>
        /// A new app with the same content under another name and owner, not published.
        /// </summary>
        public QlikApp Copy(string name, QlikUser owner)
        {
            var copy = new QlikApp { Name = name, Owner = owner, Properties = (JObject)Properties.DeepClone(), Script = Script, LastReloadTime = LastReloadTime };
            copy.Properties["qTitle"] = name;
            copy.Objects.AddRange(Objects.Select(x => x.Copy()));
            copy.Fields.AddRange(Fields.Select(x => new QlikField { Name = x.Name, Values = x.Values.ToList(), Selected = x.Selected.ToList(), Search = x.Search, OneAndOnlyOne = x.OneAndOnlyOne }));
            foreach (var file in Content)
            {
                copy.Content[file.Key] = file.Value;
            }
            return copy;
        }
    }

    /// <summary>
    /// One thing an app holds: a generic object (sheet, widget, story, master object, ...), a
    /// dimension, a measure, a bookmark (or snapshot) or a variable, as its properties with qInfo.
    /// </summary>
    public class QlikObject
    {
        /// <summary>
        /// "object", "dimension", "measure", "bookmark" or "variable".
        /// </summary>
        public string Kind { get; set; }
        public JObject Properties { get; set; }
        /// <summary>
        /// The object it is a child of; null for one of the app's own.
        /// </summary>
        public string ParentId { get; set; }
        public bool Published { get; set; }
        public bool Approved { get; set; }
        /// <summary>
        /// A variable that a reload's script made.
        /// </summary>
        public bool ScriptCreated { get; set; }
        /// <summary>
        /// What a bookmark keeps: the selections (qStateData) and soft patches (qPatches) of the
        /// moment it was made.
        /// </summary>
        public JObject Bookmark { get; set; }
        /// <summary>
        /// The soft patches applied to it, by path; a bookmark made with them keeps them.
        /// </summary>
        public Dictionary<string, JObject> SoftPatches { get; } = new Dictionary<string, JObject>();

        public string Id => (string)Properties.SelectToken("qInfo.qId");
        public string Type => (string)Properties.SelectToken("qInfo.qType");

        public QlikObject Copy()
        {
            return new QlikObject { Kind = Kind, Properties = (JObject)Properties.DeepClone(), ParentId = ParentId, ScriptCreated = ScriptCreated, Bookmark = (JObject)Bookmark?.DeepClone() };
        }
    }

    /// <summary>
    /// A field: its distinct values in load order, and which of them are selected (by a search
    /// when Search is set).
    /// </summary>
    public class QlikField
    {
        public string Name { get; set; }
        public List<string> Values { get; set; } = new List<string>();
        public List<string> Selected { get; set; } = new List<string>();
        public string Search { get; set; }
        public bool OneAndOnlyOne { get; set; }
    }
}
