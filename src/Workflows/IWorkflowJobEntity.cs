/*
 * Scheduling and retry state for a workflow job: next run, interval, last outcome, failure count,
 * threshold and a final flag.
 */
namespace TorroZo.Common.Workflows;

public interface IWorkflowJobEntity
{
    Guid EntityId { get; set; }
    DateTime ScheduledNextRunOnUtc { get; set; }
    int RunningIntervalInSeconds { get; set; }
    bool IsSuccessOnLastRun { get; set; }
    int FailedAttemptsSinceLastSuccessfulRun { get; set; }
    int FailedAttemptsThreshold { get; set; }
    bool IsFinalJob { get; set; }
}
