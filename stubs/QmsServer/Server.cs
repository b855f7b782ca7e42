// Stand-in for the QlikView Management Service (QMS), written from the module's callers
// (QmsApiHelper for QOps-Reload, QOps-StartQmcRunner): SOAP 1.1 on /QMS/Service for the contract
// namespaces http://ws.qliktech.com/QMS/11/ and http://ws.qliktech.com/QMS/12/2/, the operations
// they call only. It has one QlikView Server, whose user documents are the .qvw files of the folder
// it is given, and one Distribution Service, which runs the tasks: a document task reloads its
// document through the QlikView Desktop stand-in's format. Every call but
// GetTimeLimitedServiceKey needs a key that call handed out, in the header X-Service-Key.
// Messages are the data contracts of QMS written by DataContractSerializer.

using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using QMS;

namespace QmsServer
{
    public class Server : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly string[] Contracts = { "http://ws.qliktech.com/QMS/11/", "http://ws.qliktech.com/QMS/12/2/" };

        private readonly HttpListener listener = new HttpListener();
        private readonly string documents;
        private readonly ConcurrentDictionary<string, bool> keys = new ConcurrentDictionary<string, bool>();
        private readonly ConcurrentDictionary<Guid, DocumentTask> tasks = new ConcurrentDictionary<Guid, DocumentTask>();
        private readonly ConcurrentDictionary<Guid, TaskStatusValue> statuses = new ConcurrentDictionary<Guid, TaskStatusValue>();
        private readonly ServiceInfo[] services;

        /// <summary>
        /// Serves on url (as "http://127.0.0.1:4799") the .qvw files under the documents folder.
        /// </summary>
        public Server(string url, string documents)
        {
            this.documents = Path.GetFullPath(documents);
            listener.Prefixes.Add(url.TrimEnd('/') + "/QMS/");
            services = new[]
            {
                new ServiceInfo { ID = Guid.NewGuid(), Name = "QVS@" + Environment.MachineName, Type = ServiceTypes.QlikViewServer, Address = url },
                new ServiceInfo { ID = Guid.NewGuid(), Name = "QDS@" + Environment.MachineName, Type = ServiceTypes.QlikViewDistributionService, Address = url }
            };
        }

        public static void Main(string[] args)
        {
            var url = Argument(args, "--urls") ?? "http://127.0.0.1:4799";
            var documents = Argument(args, "--documents") ?? Directory.GetCurrentDirectory();
            using (var server = new Server(url, documents))
            {
                server.Start();
                Console.WriteLine($"QMS stand-in on {url.TrimEnd('/')}/QMS/Service, user documents in {server.documents}");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private static string Argument(string[] args, string name)
        {
            var index = Array.IndexOf(args, name);
            return index >= 0 && index + 1 < args.Length ? args[index + 1] : null;
        }

        public void Start()
        {
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        var context = await listener.GetContextAsync();
                        _ = Task.Run(() => Handle(context));
                    }
                    catch (Exception) when (!listener.IsListening)
                    {
                    }
                }
            });
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Handle(HttpListenerContext context)
        {
            XElement answer;
            try
            {
                var operation = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                var contract = operation.Name.NamespaceName;
                var name = operation.Name.LocalName;
                if (context.Request.Url.AbsolutePath != "/QMS/Service" || !Contracts.Contains(contract))
                {
                    throw new InvalidOperationException($"No contract {contract} at {context.Request.Url.AbsolutePath}");
                }
                if (name != "GetTimeLimitedServiceKey" && !keys.ContainsKey(context.Request.Headers["X-Service-Key"] ?? ""))
                {
                    throw new UnauthorizedAccessException("The service key (X-Service-Key) is missing or unknown");
                }
                object result = name switch
                {
                    "GetTimeLimitedServiceKey" => NewKey(),
                    "GetServices" => services.Where(x => (x.Type & Read<ServiceTypes>(operation, "serviceTypes")) != 0).ToArray(),
                    "GetUserDocuments" => GetUserDocuments(Read<Guid>(operation, "qvsID")),
                    "SaveDocumentTask" => SaveDocumentTask(Read<DocumentTask>(operation, "documentTask")),
                    "RunTask" => RunTask(Read<Guid>(operation, "taskID")),
                    "GetTaskStatus" => new QMS.TaskStatus { General = new QMS.TaskStatus.TaskStatusGeneral { Status = statuses[Read<Guid>(operation, "taskID")] } },
                    _ => throw new NotSupportedException("Operation not served: " + name)
                };
                answer = new XElement(XName.Get(name + "Response", contract));
                if (result != null)
                {
                    using (var writer = answer.CreateWriter())
                    {
                        new DataContractSerializer(result.GetType(), name + "Result", contract).WriteObject(writer, result);
                    }
                }
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                answer = new XElement(Soap + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", e.Message));
            }
            var body = Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", answer)).ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(body);
            context.Response.Close();
        }

        private static T Read<T>(XElement operation, string parameter)
        {
            using (var reader = operation.Element(operation.Name.Namespace + parameter).CreateReader())
            {
                return (T)new DataContractSerializer(typeof(T), parameter, operation.Name.NamespaceName).ReadObject(reader);
            }
        }

        private string NewKey()
        {
            var key = Convert.ToBase64String(RandomNumberGenerator.GetBytes(24));
            keys[key] = true;
            return key;
        }

        private DocumentNode[] GetUserDocuments(Guid qvsId)
        {
            if (qvsId != services[0].ID)
            {
                throw new ArgumentException("No QlikView Server " + qvsId);
            }
            return Directory.GetFiles(documents, "*.qvw", SearchOption.AllDirectories).Select(x => Path.GetRelativePath(documents, x)).Select(x => new DocumentNode
            {
                ID = new Guid(MD5.HashData(Encoding.UTF8.GetBytes(x))),
                Name = Path.GetFileName(x),
                RelativePath = Path.GetDirectoryName(x),
                Type = DocumentType.User
            }).ToArray();
        }

        private object SaveDocumentTask(DocumentTask task)
        {
            tasks[task.ID] = task;
            statuses[task.ID] = TaskStatusValue.Waiting;
            return null;
        }

        /// <summary>
        /// Running until the reload ends, then Completed, or Failed when the document could not be
        /// opened, reloaded or saved.
        /// </summary>
        private object RunTask(Guid taskId)
        {
            var task = tasks[taskId];
            statuses[taskId] = TaskStatusValue.Running;
            Task.Run(() =>
            {
                var qlikView = new QlikView.Application();
                try
                {
                    var path = Path.Combine(documents, task.Document.RelativePath ?? "", task.Document.Name);
                    var document = qlikView.OpenDocEx(path, 0, false) ?? throw new FileNotFoundException(path);
                    document.DoReload();
                    document.SaveAs(path);
                    statuses[taskId] = TaskStatusValue.Completed;
                }
                catch (Exception)
                {
                    statuses[taskId] = TaskStatusValue.Failed;
                }
                finally
                {
                    qlikView.Quit();
                }
            });
            return null;
        }
    }
}
