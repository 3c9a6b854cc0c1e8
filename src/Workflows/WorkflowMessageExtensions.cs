/*
 * Records a run's outcome on a message, moves its next run time forward by its interval, and
 * queues it again while failures stay under the threshold and it is not final.
 */
namespace TorroZo.Common.Workflows;

public static class WorkflowMessageExtensions
{
    public static bool Requeue<T>(this T message, bool isSuccessRun = true) where T:WorkflowJobMessage
    {
        if (message == null) return true;
        message.IsSuccessOnLastRun = isSuccessRun;
        if (!isSuccessRun)
        {
            SelsaBex.LogDebug($"{typeof(T).Name} Workflow Runner failure  - message #{message.MessageId} attempt count: {message.FailedAttemptsSinceLastSuccessfulRun}");
            message.FailedAttemptsSinceLastSuccessfulRun++;
        }
        else
        {
            message.FailedAttemptsSinceLastSuccessfulRun = 0;
        }

        // A zero or negative interval leaves the previous scheduled time unchanged.
        if (message.RunningIntervalInSeconds > 0)
        {
            message.ScheduledNextRunOnUtc = DateTime.UtcNow.AddSeconds(message.RunningIntervalInSeconds);
        }
        // Example: with a threshold of 3, the third straight failure makes the count 3, and since
        // 3 > 3 is false the message is not queued again. A threshold of zero never requeues.
        if (message.FailedAttemptsThreshold > message.FailedAttemptsSinceLastSuccessfulRun
            && message.IsFinalJob == false)
        {
            // requeue the message
            SelsaBex.InstanceDefault.QueueJob(message);
        }

        return true;
    }
}
