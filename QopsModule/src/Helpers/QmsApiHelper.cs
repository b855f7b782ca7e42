using QMS;
using QmsApi;
using System;
using System.Linq;
using System.Management.Automation;
using System.Threading;
using System.Threading.Tasks;

namespace QopsModule.Helpers
{
    /// <summary>
    /// Starts reload tasks on a QlikView Management Service through its WCF client and blocks until
    /// each one reaches a final state.
    /// </summary>
    internal class QmsApiHelper
    {
        public Logger Logger { get; set; }

        public string ServiceUrl { get; set; }

        public QmsApiHelper(Logger logger)
        {
            Logger = logger;
        }


        /// <summary>
        /// Name may hold several semicolon-separated wildcard patterns; a document matching any of
        /// them gets its own task. Only documents on the first QlikView Server service returned are
        /// searched.
        /// </summary>
        public async Task ReloadTaskAsync(string name)
        {
            var qmsClient = new QMSClient(QMSClient.EndpointConfiguration.BasicHttpBinding_IQMS, ServiceUrl);
            qmsClient.Endpoint.EndpointBehaviors.Add(new ServiceKeyEndpointBehaviour());

            // The service key has to be set before any further call, since every later request
            // carries it; without it the server refuses the calls.
            ServiceKeyClientMessageInspector.ServiceKey = await qmsClient.GetTimeLimitedServiceKeyAsync();

            ServiceInfo[] services = await qmsClient.GetServicesAsync(ServiceTypes.All);

            // Throws if no QlikView Server service is registered, because index 0 is read without
            // a check.
            ServiceInfo repoService = (await qmsClient.GetServicesAsync(ServiceTypes.QlikViewServer))[0];

            DocumentNode[] docs = await qmsClient.GetUserDocumentsAsync(repoService.ID);

            // The query is lazy, so the filters are parsed again for every document tested.
            var filters = QopsCmdlet.SplitBySemicolon(name).Select(QlikViewPrepareFilter.FromString);

            // Matching ignores case; a document matching several patterns is still reloaded only
            // once.
            foreach (DocumentNode doc in docs.Where(x => filters.Any(f => new WildcardPattern(f.Name, WildcardOptions.IgnoreCase).IsMatch(x.Name))))
            {
                // Create document task.
                var task = new DocumentTask();

                // Create id for the future task.
                var taskId = Guid.NewGuid();

                // Assign the future task's ID.
                task.ID = taskId;

                // The first distribution service found runs every task; an empty list throws here.
                ServiceInfo[] qdses = await qmsClient.GetServicesAsync(ServiceTypes.QlikViewDistributionService);
                var qdsId = qdses[0].ID;

                // Assign the future task's QDS.
                task.QDSID = qdsId;

                // Assign matching document to task.
                task.Document = doc;

                // Create general settings.
                task.General = new DocumentTask.TaskGeneral();

                // Make sure the task is enabled.
                task.General.Enabled = true;

                // Set a name.
                task.General.TaskName = "Task1";

                // Add some description.
                task.General.TaskDescription = "Creating a task via QMS API";

                // Update task.
                task.Scope = DocumentTaskScope.General;

                // Save the new task to the QMS.
                await qmsClient.SaveDocumentTaskAsync(task);

                // Run the task.
                await qmsClient.RunTaskAsync(taskId);

                // Every time the task is checked, there's a 1s delay.
                SpinWait.SpinUntil(() =>
                {
                    // Each poll waits one second and then blocks on the status call, so this loop
                    // never yields, and the async method holds its thread until the task finishes.
                    Thread.Sleep(1000);
                    Logger.LogInformation("Checking the task...");

                    // Check the status of the task.
                    QMS.TaskStatus taskStatus = qmsClient.GetTaskStatusAsync(taskId, TaskStatusScope.All).Result;

                    // If task exists and it's either simply completed, completed with warnings, or disabled, unrunnable or failed; the check is finished
                    // (of course, the task has to exist - hence task != null, which is the first condition).
                    return (taskStatus != null
                        && (taskStatus.General.Status == TaskStatusValue.Completed
                            || taskStatus.General.Status == TaskStatusValue.Warning
                            || taskStatus.General.Status == TaskStatusValue.Unrunnable
                            || taskStatus.General.Status == TaskStatusValue.Disabled
                            || taskStatus.General.Status == TaskStatusValue.Failed));
                });
                // Logged only after the task ends as Completed, Warning, Unrunnable, Disabled or Failed, so
                // it does not by itself mean success.
                Logger.LogInformation(doc.Name);
            }
        }
    }
}
