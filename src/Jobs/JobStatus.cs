/*
 * Lifecycle states of a job, stored in Job.JobStatus.
 */
namespace TorroZo.Common.Jobs
{
    public enum JobStatus
    {
        NotStartedOrStopped = 0,
        InProgress = 10,
        Completed = 20,
        StoppedAfterTooManyFailedAttempted = 90
    }
}
