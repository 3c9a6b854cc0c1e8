/*
 * Records how a workflow event's last run ended and requeues the event on SelsaBex.InstanceDefault
 * when it may run again. A success resets the failure count, and a failure logs and then
 * increments it. A positive interval moves the next run to now plus that many seconds.
 */
using System;

namespace TorroZo.Common.Workflows
{
    public static class WorkflowEventExtensions
    {
        public static bool Requeue<T>(this T jobEvent, bool isSuccessRun = true) where T : IWorkflowEvent
        {
            //check if the job is valid 
            if (jobEvent is not null)
            {
                jobEvent.IsSuccessOnLastRun = isSuccessRun;
                if (isSuccessRun == false)
                {
                    "{0} Workflow Event Runner failure  - event #{1} attempt count: {2}".LogDebug(jobEvent.GetType().Name, jobEvent.EventId,
                        jobEvent.FailedAttemptsSinceLastSuccessfulRun);
                    jobEvent.FailedAttemptsSinceLastSuccessfulRun++;
                }
                else
                {
                    jobEvent.FailedAttemptsSinceLastSuccessfulRun = 0;
                }

                if (jobEvent.RunningIntervalInSeconds > 0)
                {
                    // With an interval of zero or less, ScheduledNextRunOnUtc keeps its previous
                    // value.
                    jobEvent.ScheduledNextRunOnUtc = DateTime.UtcNow.AddSeconds(jobEvent.RunningIntervalInSeconds);
                }

                //if the job has not failed too many times, we can queue it again
                if (jobEvent.FailedAttemptsThreshold > jobEvent.FailedAttemptsSinceLastSuccessfulRun && jobEvent.IsFinalJob == false)
                {
                    // With a threshold of 3, the event is requeued after its first and second
                    // consecutive failures, and the third failure raises the count to 3 and stops
                    // requeuing. A final job is never requeued.
                    SelsaBex.InstanceDefault.QueueJob(jobEvent);
                }
            }

            // The result is true whether or not the event was requeued, and also when jobEvent is
            // null.
            return true;
        }
    }
}
