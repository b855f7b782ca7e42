// Part of the stand-in for the Qlik Sense Repository Service: running reload tasks. A task starts
// (POST /qrs/task/{id}/start; POST /qrs/app/{id}/reload starts the app's manually triggered task,
// made on the first such reload) with the status Started; a moment later it reloads its app by the
// stand-in's reload rule (ScriptRun.cs) and ends FinishedSuccess, or FinishedFail when the reload
// fails, with a script log: GET /qrs/reloadtask/{id}/scriptlog?fileReferenceId= gives a download
// reference, and GET /qrs/download/reloadtask/{reference}/scriptlog.txt the log.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json.Linq;

namespace QlikServer
{
    public partial class QlikState
    {
        /// <summary>
        /// The script logs of the task runs, by their file reference.
        /// </summary>
        public Dictionary<string, string> ScriptLogs { get; } = new Dictionary<string, string>();
    }

    public static partial class Qrs
    {
        // How long a started task waits before its reload.
        private static readonly TimeSpan StartDelay = TimeSpan.FromMilliseconds(300);

        public static void Tasks(IEndpointRouteBuilder qrs)
        {
            qrs.MapPost("/task/{id}/start", (string id, QlikState state) =>
            {
                lock (state)
                {
                    var task = state.Entities["reloadtask"].FirstOrDefault(x => (string)x["id"] == id);
                    return task == null ? NotFound("Task") : Start(state, task);
                }
            });

            qrs.MapPost("/app/{id}/reload", (string id, QlikState state) =>
            {
                lock (state)
                {
                    var app = state.App(id);
                    if (app == null)
                    {
                        return NotFound("App");
                    }
                    var task = state.Entities["reloadtask"].FirstOrDefault(x => (bool?)x["isManuallyTriggered"] == true && (string)x.SelectToken("app.id") == id);
                    if (task == null)
                    {
                        task = New(new JObject
                        {
                            ["name"] = "Manually triggered reload of " + app.Name, ["app"] = new JObject { ["id"] = id }, ["isManuallyTriggered"] = true, ["enabled"] = true,
                            ["isPartialReload"] = false, ["maxRetries"] = 0, ["taskSessionTimeout"] = 1440, ["taskType"] = 0
                        });
                        task["operational"] = Operational();
                        state.Entities["reloadtask"].Add(task);
                    }
                    return Start(state, task);
                }
            });

            qrs.MapGet("/reloadtask/{id}/scriptlog", (string id, string fileReferenceId, QlikState state) =>
            {
                lock (state)
                {
                    return state.ScriptLogs.ContainsKey(fileReferenceId ?? "") ? Program.Json(new JObject { ["value"] = fileReferenceId }) : NotFound("Script log");
                }
            });

            qrs.MapGet("/download/reloadtask/{reference}/{name}", (string reference, QlikState state) =>
            {
                lock (state)
                {
                    return state.ScriptLogs.TryGetValue(reference, out var log) ? Results.Text(log, "text/plain") : NotFound("Script log");
                }
            });
        }

        /// <summary>
        /// A new task's run results: never started.
        /// </summary>
        internal static JObject Operational()
        {
            return new JObject { ["id"] = Guid.NewGuid().ToString(), ["lastExecutionResult"] = Execution(0, NoDate), ["nextExecution"] = NoDate };
        }

        /// <summary>
        /// Starts the task: its run is Started now, and ends after StartDelay.
        /// </summary>
        private static IResult Start(QlikState state, JObject task)
        {
            var execution = Execution(2, DateTime.UtcNow);
            task["operational"]["lastExecutionResult"] = execution;
            Task.Delay(StartDelay).ContinueWith(_ =>
            {
                lock (state)
                {
                    Run(state, task, execution);
                }
            });
            return Results.NoContent();
        }

        /// <summary>
        /// Reloads the task's app and ends the run as the reload ends, with its log: the script's
        /// lines and the fields loaded, or the error (whatever it is: the run always ends).
        /// </summary>
        private static void Run(QlikState state, JObject task, JObject execution)
        {
            var log = new StringBuilder();
            void Line(string text) => log.Append($"{DateTime.UtcNow:yyyy-MM-dd HH:mm:ss} {text}\r\n");
            Line($"Execution started: task {task["name"]}.");
            try
            {
                var app = state.App((string)task.SelectToken("app.id")) ?? throw new EngineException(1003, "App not found: " + task.SelectToken("app.id"));
                Line($"Reloading app {app.Name} ({app.Id}).");
                foreach (var line in app.Script.Split('\n').Select(x => x.TrimEnd('\r')).Where(x => x.Trim() != ""))
                {
                    Line(line);
                }
                app.Reload((bool?)task["isPartialReload"] == true);
                Line($"{app.Fields.Count} fields found: {string.Join(", ", app.Fields.Select(x => x.Name))}");
                Line("Execution finished.");
                execution["status"] = 7;
            }
            catch (Exception e)
            {
                Line("Error: " + e.Message);
                Line("Execution failed.");
                execution["status"] = 8;
            }
            execution["stopTime"] = DateTime.UtcNow;
            execution["duration"] = (long)(DateTime.UtcNow - (DateTime)execution["startTime"]).TotalMilliseconds;
            execution["scriptLogAvailable"] = true;
            execution["fileReferenceID"] = Guid.NewGuid().ToString();
            state.ScriptLogs[(string)execution["fileReferenceID"]] = log.ToString();
        }
    }
}
