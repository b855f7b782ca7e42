using System.IO;

namespace QopsModule.Helpers
{
    /// <summary>
    /// JSON shapes of cloud tenant responses (see SaasModels.cs); property names are lower camel
    /// case so Newtonsoft.Json maps them without attributes.
    /// </summary>
    public class QlikSaasUser
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    public class Space
    {
        public string id { get; set; }
        public string name { get; set; }
        public string type { get; set; }
    }

    public class QlikSaasDataConnection : QrsDataConnectionFull
    {
    }

    /// <summary>
    /// A tenant response: its status, its raw bytes and its text (the "data" part where there is
    /// one).
    /// </summary>
    public class RequestDto
    {
        public int StatusCode { get; set; }
        public Stream Original { get; set; }
        public string Body { get; set; }
    }
}
