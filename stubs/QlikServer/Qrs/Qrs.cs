// Part of the stand-in for Qlik Sense Enterprise: the Repository Service (QRS) REST API under /qrs.
// Every request carries an xrfkey query value and the same value in the X-Qlik-Xrfkey header, and
// comes from a signed-in user. The routes are grouped per area in the files beside this one.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    /// <summary>
    /// Each area of the Repository Service is a method `public static void Area(IEndpointRouteBuilder
    /// qrs)` mapping paths relative to /qrs.
    /// </summary>
    public static partial class Qrs
    {
        /// <summary>
        /// Refuses a request whose xrfkey query value and X-Qlik-Xrfkey header differ (or are not 16
        /// characters); callers not signed in are refused before (Program.SignedIn).
        /// </summary>
        internal static async ValueTask<object> Check(EndpointFilterInvocationContext invocation, EndpointFilterDelegate next)
        {
            var context = invocation.HttpContext;
            var key = context.Request.Query["xrfkey"].ToString();
            if (key.Length != 16 || key != context.Request.Headers["X-Qlik-Xrfkey"].ToString())
            {
                return Results.Text("XSRF prevention check failed. Possible XSRF discovered.", statusCode: 403);
            }
            return await next(invocation);
        }

        /// <summary>
        /// The records that pass the filter query value: conditions `property eq 'value'` (a dotted
        /// property reaches into nested objects; '' is a quote in the value) joined by `and`,
        /// compared ignoring case. No filter passes all.
        /// </summary>
        internal static IEnumerable<JObject> Filter(IEnumerable<JObject> records, HttpContext context)
        {
            var conditions = Regex.Matches(context.Request.Query["filter"].ToString(), @"([\w.]+)\s+eq\s+'((?:[^']|'')*)'")
                .Select(x => (Property: x.Groups[1].Value, Value: x.Groups[2].Value.Replace("''", "'")))
                .ToArray();
            return records.Where(record => conditions.All(x => string.Equals(record.SelectToken(x.Property)?.ToString(), x.Value, StringComparison.OrdinalIgnoreCase))).ToArray();
        }

        internal static IResult NotFound(string what)
        {
            return Results.Text(what + " not found.", statusCode: 404);
        }
    }
}
