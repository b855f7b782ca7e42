// Part of the stand-in for Qlik Sense Enterprise: the stand-in's own QVF file format, the exported
// files waiting for download, and an app replacing another's content. A QVF file of the stand-in is
// the app it holds as JSON (UTF-8):
//   {"format": "QlikServer stand-in QVF 1", "properties": {...}, "script": "...",
//    "lastReloadTime": ..., "objects": [QlikObject as JSON, unpublished],
//    "fields": [QlikField as JSON], "content": {file name: base64}}
// without data, "fields" is empty and "lastReloadTime" null. The name is not in the file: an
// upload names the app. The download of an export is at /tempcontent/{token}/{file}, also behind
// a virtual proxy prefix, once.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public partial class QlikState
    {
        /// <summary>
        /// The exported QVF files by export token, until they are downloaded.
        /// </summary>
        public Dictionary<string, byte[]> Exports { get; } = new Dictionary<string, byte[]>();
    }

    public partial class QlikApp
    {
        private const string QvfFormat = "QlikServer stand-in QVF 1";

        /// <summary>
        /// The app as a QVF file of the stand-in; noData leaves its data out.
        /// </summary>
        public byte[] ToQvf(bool noData)
        {
            var file = new JObject
            {
                ["format"] = QvfFormat,
                ["properties"] = Properties.DeepClone(),
                ["script"] = Script,
                ["lastReloadTime"] = noData ? null : LastReloadTime,
                ["objects"] = JArray.FromObject(Objects.Select(x => x.Copy())),
                ["fields"] = JArray.FromObject(noData ? new List<QlikField>() : Fields),
                ["content"] = JObject.FromObject(Content)
            };
            return Encoding.UTF8.GetBytes(file.ToString());
        }

        /// <summary>
        /// A new app of owner's from a QVF file of the stand-in, not published; keepData false
        /// leaves the file's data out. A file of another format throws a FormatException.
        /// </summary>
        public static QlikApp FromQvf(byte[] qvf, string name, QlikUser owner, bool keepData)
        {
            JObject file;
            try
            {
                file = JObject.Parse(Encoding.UTF8.GetString(qvf));
            }
            catch (Newtonsoft.Json.JsonException)
            {
                file = null;
            }
            if ((string)file?["format"] != QvfFormat)
            {
                throw new FormatException("Not a QVF file of this server.");
            }
            var app = new QlikApp { Name = name, Owner = owner, Properties = (JObject)file["properties"], Script = (string)file["script"] ?? "" };
            app.Properties["qTitle"] = name;
            app.Objects.AddRange(file["objects"].ToObject<List<QlikObject>>());
            foreach (var item in file["content"].ToObject<Dictionary<string, byte[]>>())
            {
                app.Content[item.Key] = item.Value;
            }
            if (keepData)
            {
                app.Fields.AddRange(file["fields"].ToObject<List<QlikField>>());
                app.LastReloadTime = (DateTime?)file["lastReloadTime"];
            }
            return app;
        }

        /// <summary>
        /// Takes the content of source (properties, script, objects, data, content files) and
        /// keeps its own id, name, owner and stream; in a published app the objects are published.
        /// </summary>
        public void Replace(QlikApp source)
        {
            var copy = source.Copy(Name, Owner);
            Properties = copy.Properties;
            Script = copy.Script;
            LastReloadTime = copy.LastReloadTime;
            Objects.Clear();
            Objects.AddRange(copy.Objects);
            Fields.Clear();
            Fields.AddRange(copy.Fields);
            Content.Clear();
            foreach (var file in copy.Content)
            {
                Content[file.Key] = file.Value;
            }
            foreach (var item in Objects)
            {
                item.Published = item.Approved = Published;
            }
            ModifiedDate = DateTime.UtcNow;
        }
    }

    public static partial class Routes
    {
        public static void Qvf(IEndpointRouteBuilder routes)
        {
            foreach (var signedIn in Program.SignedIn(routes))
            {
                signedIn.MapGet("/tempcontent/{token}/{file}", (string token, QlikState state) =>
                {
                    lock (state)
                    {
                        return state.Exports.Remove(token, out var file) ? Results.Bytes(file, "application/vnd.qlik.sense.app") : Qrs.NotFound("Export");
                    }
                });
            }
        }
    }
}
