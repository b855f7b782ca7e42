using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// Reloads through the Repository Service: an app's reload task, the status of reload tasks
    /// and their script logs.
    /// </summary>
    public partial class QrsHelper
    {
        // The run states of a task that has not ended yet.
        private static readonly QlikStatus[] Running = { QlikStatus.Triggered, QlikStatus.Started, QlikStatus.Queued, QlikStatus.AbortInitiated, QlikStatus.Aborting, QlikStatus.Retry };

        /// <summary>
        /// Starts the app's manually triggered reload task (the server makes it on the first one).
        /// </summary>
        public void ReloadApp(string appId)
        {
            Send(HttpMethod.Post, $"app/{appId}/reload").Dispose();
        }

        /// <summary>
        /// The last run's status of the reload tasks (manually triggered ones with isManual, the
        /// others without) whose app the filters choose by id, name and stream; with wait, once
        /// each has ended.
        /// </summary>
        public IEnumerable<QopsActionResult> GetTasksWithStatus(IEnumerable<QlikSenseTaskAppFilter> filters, bool wait, bool isManual)
        {
            var tasks = GetReloadTasksFull().Where(x =>
                x.isManuallyTriggered == isManual &&
                filters.Any(f =>
                    x.app.id.IsMatch(f.Id) &&
                    x.app.name.IsMatch(f.Name) &&
                    x.app.StreamIsMatch(f.Stream))).ToList();
            while (wait && tasks.Any(x => Running.Contains((QlikStatus)(x.operational?.lastExecutionResult?.status ?? 0))))
            {
                Thread.Sleep(500);
                var ids = tasks.Select(x => x.Id).ToList();
                tasks = GetReloadTasksFull().Where(x => ids.Contains(x.Id)).ToList();
            }
            return tasks.Select(x => new QopsActionResult { Id = x.Id, Name = x.Name, Status = x.GetOutput().Status }).ToList();
        }

        /// <summary>
        /// Prints the last lines of each task's last script log.
        /// </summary>
        public void PrintTaskLog(IEnumerable<string> taskIds, int lines)
        {
            var tasks = GetReloadTasksFull();
            foreach (var id in taskIds)
            {
                var task = tasks.FirstOrDefault(x => x.Id == id);
                var execution = task?.operational?.lastExecutionResult;
                if (execution?.scriptLogAvailable != true)
                {
                    Logger.LogInformation($"The task {task?.Name ?? id} has no script log");
                    continue;
                }
                var reference = (string)Request(HttpMethod.Get, $"reloadtask/{id}/scriptlog?fileReferenceId={execution.fileReferenceID}")["value"];
                using (var response = Send(HttpMethod.Get, $"download/reloadtask/{reference}/scriptlog.txt"))
                {
                    var text = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
                    var log = text.TrimEnd().Split('\n').Select(x => x.TrimEnd('\r'));
                    var lastLines = string.Join(Environment.NewLine, log.TakeLast(lines));
                    Logger.LogInformation($"Script log of {task.Name}:{Environment.NewLine}{lastLines}");
                }
            }
        }
    }
}
