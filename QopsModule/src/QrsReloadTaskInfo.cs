/*
 * A reload-task summary record: the base output fields plus enablement, retry count, session
 * timeout, task type and operational state.
 */
namespace QopsModule
{
    public class QrsReloadTaskInfo : QlikSenseBaseOutput
    {
        public bool enabled { get; set; }
        public int maxRetries { get; set; }
        public Operational operational { get; set; }
        public object privileges { get; set; }
        public int taskSessionTimeout { get; set; }
        public int taskType { get; set; }
    }
}
