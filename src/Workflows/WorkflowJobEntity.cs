/*
 * Base implementation of the job scheduling and retry state. Requeue updates these properties
 * between runs, and EntityId doubles as the event or message identifier.
 */
namespace TorroZo.Common.Workflows;

public abstract class WorkflowJobEntity:IWorkflowJobEntity
{
    public Guid EntityId { get; set; }

    public DateTime ScheduledNextRunOnUtc { get; set; }

    public int RunningIntervalInSeconds { get; set; }

    public bool IsSuccessOnLastRun { get; set; }

    public int FailedAttemptsSinceLastSuccessfulRun { get; set; }

    public int FailedAttemptsThreshold { get; set; }

    public bool IsFinalJob { get; set; }
}
