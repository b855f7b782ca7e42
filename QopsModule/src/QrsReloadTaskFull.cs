/*
 * A full reload-task record from the repository and the two shapes it converts into. One is a
 * module ReloadTask that keeps every setting, with tags and custom properties grouped per server.
 * The other is a flat ReloadTaskOutput row for display. ShortcutApp is the task's app reference,
 * and its StreamIsMatch filters tasks by stream name. App and StreamQ are plain data shapes.
 */
using Newtonsoft.Json;
using QopsModule.Dtos.QlikSense;
using QopsModule.Helpers;
using System;
using System.Collections.Generic;
using System.Management.Automation;

namespace QopsModule
{
    public class QrsReloadTaskFull : QlikSenseBaseOutputNoId
    {
        public string Id { internal get; set; }
        public ShortcutApp app { set; get; }
        public List<QopsCustomProperty> customProperties { set; get; }
        public bool enabled { set; get; }
        public bool isManuallyTriggered { set; get; }
        public bool isPartialReload { set; get; }
        public int maxRetries { set; get; }
        public Operational operational { internal get; set; }
        public object privileges { set; get; }
        public string schemaPath { set; get; }
        public List<Tag> tags { set; get; }
        public int taskSessionTimeout { set; get; }
        public int taskType { set; get; }

        /// <summary>
        /// tags and customProperties must be non-null, because ToProperties groups them. Tags
        /// without a server get the given server, and that value is written onto these Tag objects.
        /// </summary>
        public Dtos.QlikSense.ReloadTask ToQopsReloadTask(string server)
        {
            return new Dtos.QlikSense.ReloadTask
            {
                Name = Name,
                Properties = QrsExtensionFull.ToProperties(tags, customProperties, server),
                app = app,
                enabled = enabled,
                isManuallyTriggered = isManuallyTriggered,
                isPartialReload = isPartialReload,
                maxRetries = maxRetries,
                operational = operational,
                privileges = privileges,
                schemaPath = schemaPath,
                taskSessionTimeout = taskSessionTimeout,
                taskType = taskType,
                Id = Id
            };
        }

        public ReloadTaskOutput GetOutput()
        {
            // Formats the last start time to the minute. A missing operational block or a missing
            // result gives an empty string.
            string lastExecution = operational?.lastExecutionResult?.startTime.ToString("yyyy-MM-dd HH:mm") ?? "";
            // This exact timestamp is blanked out, so such a task shows no last execution.
            if (lastExecution == "1753-01-01 00:00")
            {
                lastExecution = "";
            }
            // Status stays null when there is no result, which gives an empty string. A number
            // that QlikStatus does not define also gives an empty string, because Enum.GetName
            // returns null for it.
            int? status = operational?.lastExecutionResult?.status;
            // Every string field falls back to empty, so the output row never holds null.
            return new ReloadTaskOutput
            {
                Name = Name ?? "",
                Id = Id ?? "",
                AppId = app?.id ?? "",
                LastExecution = lastExecution,
                Status = status.HasValue ? Enum.GetName(typeof(QlikStatus), status.Value) ?? "" : ""
            };
        }
    }

    public class ShortcutApp
    {
        public string id { get; set; }
        public string name { get; set; }
        public StreamQ stream { get; set; }
        /// <summary>
        /// "*" matches every app, even one with no stream. Otherwise an app outside any stream
        /// never matches, and the stream name is handed to IsMatch with the ignore-case wildcard
        /// option.
        /// </summary>
        public bool StreamIsMatch(string pattern)
        {
            if (pattern == "*")
            {
                return true;
            }

            if (stream == null) { return false; }

            return stream.name.IsMatch(pattern, WildcardOptions.IgnoreCase);
        }
    }

    public class App
    {
        public string appId { get; set; }
        public int availabilityStatus { get; set; }
        public string id { get; set; }
        public string migrationHash { get; set; }
        public string name { get; set; }
        public object privileges { get; set; }
        public bool published { get; set; }
        public DateTime publishTime { get; set; }
        public string savedInProductVersion { get; set; }
        public StreamQ stream { get; set; }
    }

    public class StreamQ
    {
        public string name { get; set; }
    }
}
