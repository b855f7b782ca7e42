// Stand-in for the servers that the module's Qlik Sense and QlikSaaS modes talk to, in one process:
// Qlik Sense Enterprise with the engine (Engine.cs), the Repository Service (Qrs/) and its proxies
// (Proxy.cs: virtual proxies and the QOps proxy), and Qlik Cloud (Cloud.cs, CloudApps.cs) over the
// same apps; state in memory (QlikState.cs). Sign-in is in SignIn.cs (certificate), SignIn.Proxy.cs
// (JWT, QOps proxy) and SignIn.ApiKey.cs (Qlik Cloud's API key). Start it with
//   dotnet run --project stubs/QlikServer -- --urls "http://127.0.0.1:4747;http://127.0.0.1:4242"
// (4747 the engine's port, 4242 the Repository Service's; both ports answer every route).

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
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
            foreach (var signedIn in SignedIn(app))
            {
                signedIn.MapPost("/engine", Engine.Handle);
            }
            foreach (var area in Areas(typeof(Routes)))
            {
                area(app);
            }
            foreach (var qrs in SignedIn(app, "/qrs"))
            {
                qrs.AddEndpointFilter(Qrs.Check);
                foreach (var area in Areas(typeof(Qrs)))
                {
                    area(qrs);
                }
            }
            return app;
        }

        /// <summary>
        /// The route groups under prefix, directly and behind a virtual proxy prefix
        /// (/{proxy}prefix), that refuse callers not signed in.
        /// </summary>
        internal static RouteGroupBuilder[] SignedIn(IEndpointRouteBuilder app, string prefix = "")
        {
            return new[] { prefix, "/{proxy}" + prefix }.Select(x => app.MapGroup(x).AddEndpointFilter(CheckSignedIn)).ToArray();
        }

        /// <summary>
        /// An endpoint filter that refuses callers not signed in.
        /// </summary>
        internal static async ValueTask<object> CheckSignedIn(EndpointFilterInvocationContext invocation, EndpointFilterDelegate next)
        {
            return SignIn.Caller(invocation.HttpContext) == null ? Results.Text("Not signed in.", statusCode: 401) : await next(invocation);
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

        /// <summary>
        /// The request's JSON body.
        /// </summary>
        internal static async Task<JObject> Body(HttpContext context)
        {
            return JObject.Parse(await new StreamReader(context.Request.Body).ReadToEndAsync());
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
