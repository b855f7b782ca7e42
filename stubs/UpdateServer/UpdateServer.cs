// Stand-in for the public package host that the module's Updater (Helpers/Updater.cs) downloads
// from. It serves one folder laid out as <branch>/<architecture>/<module>/<files>, where each
// module folder holds <module>.version (the version on its first line) and the module's files:
//   GET /<org>/<repo>/<branch>/<architecture>/<module>/<file>      the raw file
//   GET /repos/<org>/<repo>/contents/<architecture>/<module>?ref=<branch>
//                                                                   the contents listing: name, sha
//                                                                   (Git blob SHA-1) and type
// The organisation and repository in the path are not checked: the folder is the one repository.

using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

namespace UpdateServer
{
    public static class UpdateServer
    {
        /// <summary>
        /// Builds the server from the command line: --folder the served folder, --urls where it
        /// listens.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();
            var folder = Path.GetFullPath(app.Configuration["folder"] ?? ".");

            app.MapGet("/repos/{org}/{repo}/contents/{architecture}/{module}", (string architecture, string module, string @ref) =>
            {
                var path = Path.Combine(folder, @ref ?? "main", architecture, module);
                if (!Directory.Exists(path))
                {
                    return Results.NotFound(new { message = "Not Found" });
                }
                var entries = Directory.GetFileSystemEntries(path).OrderBy(x => x, StringComparer.Ordinal).Select(x => File.Exists(x)
                    ? new { name = Path.GetFileName(x), sha = BlobSha(File.ReadAllBytes(x)), type = "file" }
                    : new { name = Path.GetFileName(x), sha = "", type = "dir" });
                return Results.Json(entries);
            });
            app.MapGet("/{org}/{repo}/{branch}/{architecture}/{module}/{file}", (string branch, string architecture, string module, string file) =>
            {
                var path = Path.Combine(folder, branch, architecture, module, file);
                return File.Exists(path) ? Results.Bytes(File.ReadAllBytes(path)) : Results.Text("404: Not Found", statusCode: 404);
            });
            return app;
        }

        /// <summary>
        /// The SHA-1 of "blob &lt;length&gt;\0" and the content, as Git names a file.
        /// </summary>
        private static string BlobSha(byte[] content)
        {
            var header = Encoding.ASCII.GetBytes($"blob {content.Length}\0");
            return Convert.ToHexStringLower(SHA1.HashData(header.Concat(content).ToArray()));
        }

        public static void Main(string[] args)
        {
            Build(args).Run();
        }
    }
}
