// Part of the stand-in for Qlik Sense Enterprise: who the caller is. The engine and the Repository
// Service serve signed-in callers only.

using System;
using System.Linq;
using System.Reflection;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace QlikServer
{
    /// <summary>
    /// Each way to sign in is a method `public static QlikUser Way(HttpContext context, QlikState
    /// state)` that gives the user when the request signs in that way, else null; a new way goes in
    /// a file of its own.
    /// </summary>
    public static partial class SignIn
    {
        private static readonly Func<HttpContext, QlikState, QlikUser>[] Ways = typeof(SignIn).GetMethods(BindingFlags.Public | BindingFlags.Static)
            .Where(x => x.ReturnType == typeof(QlikUser) && x.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(HttpContext), typeof(QlikState) }))
            .Select(x => x.CreateDelegate<Func<HttpContext, QlikState, QlikUser>>())
            .ToArray();

        /// <summary>
        /// The user the request signs in as, or null.
        /// </summary>
        internal static QlikUser Caller(HttpContext context)
        {
            if (!context.Items.TryGetValue(typeof(QlikUser), out var user))
            {
                var state = context.RequestServices.GetRequiredService<QlikState>();
                user = Ways.Select(x => x(context, state)).FirstOrDefault(x => x != null);
                context.Items[typeof(QlikUser)] = user;
            }
            return (QlikUser)user;
        }

        /// <summary>
        /// Certificate sign-in, as on the engine's and the Repository Service's own ports: a client
        /// certificate, and the user in the header `X-Qlik-User: UserDirectory=D; UserId=U`.
        /// </summary>
        public static QlikUser Certificate(HttpContext context, QlikState state)
        {
            var header = context.Request.Headers["X-Qlik-User"].ToString();
            if (context.Connection.ClientCertificate == null || header == "")
            {
                return null;
            }
            var parts = header.Split(';').Select(x => x.Split('=', 2)).Where(x => x.Length == 2)
                .ToDictionary(x => x[0].Trim(), x => x[1].Trim(), StringComparer.OrdinalIgnoreCase);
            return parts.TryGetValue("UserDirectory", out var userDirectory) && parts.TryGetValue("UserId", out var userId)
                ? state.User(userDirectory, userId)
                : null;
        }
    }
}
