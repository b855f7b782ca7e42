// Stand-in for Qlik Sense Enterprise, the server that the module's Qlik Sense mode talks to: one
// process with the engine (Engine.cs) and the Repository Service (Qrs/), state in memory
// (QlikState.cs). Sign-in is in SignIn.cs. Start it with
//   dotnet run --project stubs/QlikServer -- --urls "http://127.0.0.1:4747;http://127.0.0.1:4242"
// (4747 the engine's port, 4242 the Repository Service's; both ports answer every route).

using System;
using System.Linq;
using System.Reflection;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Build(args, false).Run();
        }

        /// <summary>
        /// Starts the stand-in in this process on the given URLs; disposing the result stops it.
        /// </summary>
        public static WebApplication Start(params string[] urls)
        {
            var app = Build(new[] { "--urls", string.Join(";", urls) }, true);
            app.Start();
            return app;
        }

        private static WebApplication Build(string[] args, bool quiet)
        {
            var builder = WebApplication.CreateBuilder(args);
            if (quiet)
            {
                builder.Logging.ClearProviders();
            }
            builder.Services.AddSingleton<QlikState>();
            // A client certificate comes in TLS, or over plain http in the header X-Client-Cert, as a
            // TLS-terminating proxy forwards it.
            builder.Services.AddCertificateForwarding(options => options.CertificateHeader = "X-Client-Cert");

            var app = builder.Build();
            app.UseCertificateForwarding();
            Delegate engine = Engine.Handle;
            app.MapPost("/engine", engine);
            app.MapPost("/{proxy}/engine", engine);
            foreach (var area in Areas(typeof(Routes)))
            {
                area(app);
            }
            // The Repository Service directly, and through a virtual proxy.
            foreach (var prefix in new[] { "/qrs", "/{proxy}/qrs" })
            {
                var qrs = app.MapGroup(prefix).AddEndpointFilter(Qrs.Check);
                foreach (var area in Areas(typeof(Qrs)))
                {
                    area(qrs);
                }
            }
            return app;
        }

        /// <summary>
        /// The public static methods of type that map the routes of one area: those that take an
        /// IEndpointRouteBuilder and nothing else.
        /// </summary>
        private static Action<IEndpointRouteBuilder>[] Areas(Type type)
        {
            return type.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Where(x => x.ReturnType == typeof(void) && x.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(IEndpointRouteBuilder) }))
                .Select(x => x.CreateDelegate<Action<IEndpointRouteBuilder>>())
                .ToArray();
        }

        /// <summary>
        /// A JSON answer.
        /// </summary>
        internal static IResult Json(JToken token, int statusCode = 200)
        {
            return Results.Text(token.ToString(Formatting.None), "application/json", statusCode: statusCode);
        }
    }

    /// <summary>
    /// Routes outside the engine and the Repository Service: each area adds a method
    /// `public static void Area(IEndpointRouteBuilder app)` in a file of its own.
    /// </summary>
    public static partial class Routes
    {
    }
}
