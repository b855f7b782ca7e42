/*
 * Run states of a task, from never started through triggered, queued, started, aborting and
 * finished, plus skip, retry, error and reset.
 */
namespace QopsModule
{
    public enum QlikStatus
    {
        NeverStarted = 0,
        Triggered = 1,
        Started = 2,
        Queued = 3,
        AbortInitiated = 4,
        Aborting = 5,
        Aborted = 6,
        FinishedSuccess = 7,
        FinishedFail = 8,
        Skipped = 9,
        Retry = 10,
        Error = 11,
        Reset = 12,
    }
}
