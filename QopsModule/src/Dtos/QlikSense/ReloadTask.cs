using System.Collections.Generic;

namespace QopsModule.Dtos.QlikSense
{
    /// <summary>
    /// A reload task as stored in the repository: the task fields plus its tags and custom
    /// properties per server.
    /// </summary>
    public class ReloadTask : QlikSenseBaseOutputNoId
    {
        public string Id { get; set; }
        public IEnumerable<QlikSensePropery> Properties { get; set; }
        public ShortcutApp app { get; set; }
        public bool enabled { get; set; }
        public bool isManuallyTriggered { get; set; }
        public bool isPartialReload { get; set; }
        public int maxRetries { get; set; }
        public Operational operational { get; set; }
        public object privileges { get; set; }
        public string schemaPath { get; set; }
        public int taskSessionTimeout { get; set; }
        public int taskType { get; set; }
    }
}
