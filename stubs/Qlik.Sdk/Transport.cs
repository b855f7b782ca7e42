// Part of the replacement of the Qlik .NET SDK: a stand-in written from the module's callers.
// The way to the engine: every engine call goes as JSON over HTTP to the one route /engine under
// the location's address (and its virtual proxy path). The body names the method as the engine API
// names it, the app id, the object id and the parameters; the answer is {"result": ...} or
// {"error": {"code", "message"}}. The location's headers, sign-in and cookie go with every call.

using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Qlik.Sense.JsonRpc;

namespace Qlik.Engine
{
    /// <summary>
    /// Sends engine calls; safe to use from several threads at once.
    /// </summary>
    internal static class Transport
    {
        private static readonly HttpClient Client = new HttpClient(new SocketsHttpHandler { UseCookies = false }) { Timeout = Timeout.InfiniteTimeSpan };

        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        /// <summary>
        /// Calls method on the engine of location, for the app and object given (null for the
        /// engine itself); gives the result, and throws MethodInvocationException with the engine's
        /// message when it answers with an error.
        /// </summary>
        internal static JToken Call(Location location, string method, string appId = null, string objectId = null, JObject parameters = null)
        {
            var body = new JObject { ["method"] = method, ["appId"] = appId, ["objectId"] = objectId, ["params"] = parameters ?? new JObject() };
            using var request = new HttpRequestMessage(HttpMethod.Post, location.EngineUri)
            {
                Content = new StringContent(body.ToString(Formatting.None), Encoding.UTF8, "application/json")
            };
            foreach (var header in location.CustomUserHeaders.Concat(location.SignInHeaders))
            {
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
            if (location.SessionCookie != null)
            {
                request.Headers.Add("Cookie", location.SessionCookie);
            }

            using var timeout = new CancellationTokenSource(RpcConnection.Timeout > 0 ? RpcConnection.Timeout : Timeout.Infinite);
            using var response = Client.Send(request, timeout.Token);
            var text = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
            if (response.Headers.TryGetValues("Set-Cookie", out var cookies))
            {
                location.SessionCookie = cookies.First().Split(';')[0];
            }
            if (!response.IsSuccessStatusCode)
            {
                throw new HttpRequestException($"Qlik Sense engine at {request.RequestUri}: {(int)response.StatusCode} {response.ReasonPhrase}. {text}");
            }

            var answer = JsonConvert.DeserializeObject<JObject>(text, Settings);
            if (answer["error"] is JObject error)
            {
                throw new MethodInvocationException((string)error["message"]);
            }
            return answer["result"];
        }
    }
}
