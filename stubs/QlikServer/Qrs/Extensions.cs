// Part of the stand-in for the Qlik Sense Repository Service: extensions (/qrs/extension; their
// list, update and removal are those of the entities, Entities.cs). An extension comes as a zip
// file (POST /qrs/extension/upload) with its files at the zip's root or under one top folder; it
// is named after its .qext file, and its files are served to signed-in callers at
// /extensions/{name}/{path}, also behind a virtual proxy prefix.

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
        public List<CloudExtension> Extensions { get; } = new List<CloudExtension>();
    }

    public static partial class Qrs
    {
        public static void Extensions(IEndpointRouteBuilder qrs)
        {
            qrs.MapPost("/extension/upload", async (HttpContext context, QlikState state) =>
            {
                var file = new MemoryStream();
                await context.Request.Body.CopyToAsync(file);
                JObject record;
                try
                {
                    using var zip = new ZipArchive(new MemoryStream(file.ToArray()), ZipArchiveMode.Read);
                    var qext = zip.Entries.First(x => x.Name.EndsWith(".qext", StringComparison.OrdinalIgnoreCase) && x.FullName.Count(c => c == '/') <= 1);
                    var name = Path.GetFileNameWithoutExtension(qext.Name);
                    var folder = qext.FullName.Substring(0, qext.FullName.Length - qext.Name.Length);
                    record = New(new JObject
                    {
                        ["name"] = name,
                        ["references"] = new JArray(zip.Entries.Where(x => x.Name != "" && x.FullName.StartsWith(folder))
                            .Select(x => new JObject { ["externalPath"] = $"/extensions/{name}/{x.FullName.Substring(folder.Length)}", ["logicalPath"] = x.FullName, ["dataLocation"] = "" }))
                    });
                }
                catch (Exception e) when (e is InvalidDataException || e is InvalidOperationException)
                {
                    return Results.Text("An extension is a zip file with a .qext file at its root or in one top folder.", statusCode: 400);
                }
                lock (state)
                {
                    var refused = Refuse(state, "extension", record, null);
                    if (refused != null)
                    {
                        return refused;
                    }
                    var extension = new CloudExtension { Record = record, File = file.ToArray() };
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
            foreach (var path in new[] { "/extensions/{name}/{**file}", "/{proxy}/extensions/{name}/{**file}" })
            {
                routes.MapGet(path, (string name, string file, HttpContext context, QlikState state) =>
                {
                    if (SignIn.Caller(context) == null)
                    {
                        return Results.Text("Not signed in.", statusCode: 401);
                    }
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
