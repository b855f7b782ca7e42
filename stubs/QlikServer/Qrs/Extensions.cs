// Part of the stand-in for the Qlik Sense Repository Service: extensions (/qrs/extension; their
// list, update and removal are those of the entities, Entities.cs). An extension comes as a zip
// file (POST /qrs/extension/upload) with its files at the zip's root or under one top folder; it
// is named after its .qext file, and its files are served to signed-in callers at
// /extensions/{name}/{path}, also behind a virtual proxy prefix. Qlik Cloud's extensions
// (Cloud.cs) come as the same zip files, and are held apart.

using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public partial class QlikState
    {
        /// <summary>
        /// Each extension as its record (name, tags, customProperties, references to its files) and
        /// its zip file.
        /// </summary>
        public List<Extension> Extensions { get; } = new List<Extension>();
    }

    /// <summary>
    /// An extension: the zip file it was uploaded as, and its record.
    /// </summary>
    public class Extension
    {
        public string Id { get; } = Guid.NewGuid().ToString();
        public JObject Record { get; set; }
        public byte[] File { get; set; }
        public string Name => (string)Record["name"];

        /// <summary>
        /// The extension that a zip file holds, named after its .qext file at the zip's root or in
        /// one top folder (qext: its text); its record gives the name and refers to its files as
        /// they are served. Another file throws an InvalidDataException.
        /// </summary>
        internal static Extension FromZip(byte[] file, out string qext)
        {
            using var zip = new ZipArchive(new MemoryStream(file), ZipArchiveMode.Read);
            var entry = zip.Entries.FirstOrDefault(x => x.Name.EndsWith(".qext", StringComparison.OrdinalIgnoreCase) && x.FullName.Count(c => c == '/') <= 1)
                ?? throw new InvalidDataException("An extension is a zip file with a .qext file at its root or in one top folder.");
            var name = Path.GetFileNameWithoutExtension(entry.Name);
            var folder = entry.FullName.Substring(0, entry.FullName.Length - entry.Name.Length);
            qext = new StreamReader(entry.Open()).ReadToEnd();
            var references = zip.Entries.Where(x => x.Name != "" && x.FullName.StartsWith(folder))
                .Select(x => new JObject { ["externalPath"] = $"/extensions/{name}/{x.FullName.Substring(folder.Length)}", ["logicalPath"] = x.FullName, ["dataLocation"] = "" });
            return new Extension { File = file, Record = new JObject { ["name"] = name, ["references"] = new JArray(references) } };
        }
    }

    public static partial class Qrs
    {
        public static void Extensions(IEndpointRouteBuilder qrs)
        {
            qrs.MapPost("/extension/upload", async (HttpContext context, QlikState state) =>
            {
                var file = new MemoryStream();
                await context.Request.Body.CopyToAsync(file);
                Extension extension;
                try
                {
                    extension = Extension.FromZip(file.ToArray(), out _);
                }
                catch (InvalidDataException e)
                {
                    return Results.Text(e.Message, statusCode: 400);
                }
                lock (state)
                {
                    var record = New(extension.Record);
                    var refused = Refuse(state, "extension", record, null);
                    if (refused != null)
                    {
                        return refused;
                    }
                    extension.Record = record;
                    record["id"] = extension.Id;
                    state.Extensions.Add(extension);
                    return Program.Json(new JArray(record), 201);
                }
            });

            qrs.MapDelete("/extension/name/{name}", (string name, QlikState state) =>
            {
                lock (state)
                {
                    return state.Extensions.RemoveAll(x => x.Name == name) == 0 ? NotFound("Extension") : Results.NoContent();
                }
            });
        }
    }

    public static partial class Routes
    {
        public static void ExtensionFiles(IEndpointRouteBuilder routes)
        {
            foreach (var signedIn in Program.SignedIn(routes))
            {
                signedIn.MapGet("/extensions/{name}/{**file}", (string name, string file, QlikState state) =>
                {
                    lock (state)
                    {
                        var extension = state.Extensions.FirstOrDefault(x => x.Name == name);
                        var logicalPath = extension?.Record["references"].FirstOrDefault(x => (string)x["externalPath"] == $"/extensions/{name}/{file}")?["logicalPath"];
                        if (logicalPath == null)
                        {
                            return Qrs.NotFound("File");
                        }
                        using var zip = new ZipArchive(new MemoryStream(extension.File), ZipArchiveMode.Read);
                        var content = new MemoryStream();
                        zip.GetEntry((string)logicalPath).Open().CopyTo(content);
                        return Results.Bytes(content.ToArray(), "application/octet-stream");
                    }
                });
            }
        }
    }
}
