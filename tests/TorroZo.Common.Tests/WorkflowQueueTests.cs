/*
 * Checks how workflow jobs are published to a queue and requeued, by reading the log lines that
 * SelsaBex writes through a TestLogger. Each test first initializes SelsaBex from the shared
 * settings. Queued extracts the queue and exchange names from the log, and the assertions follow
 * which queue each publish chose and whether a requeue published at all.
 */
using Microsoft.Extensions.Logging;
using TorroZo.Common.Sales;
using TorroZo.Common.Sales.Workflows;
using TorroZo.Common.Workflows;

namespace TorroZo.Common.Tests;

public class WorkflowQueueTests
{
    private class ReminderMessage : WorkflowJobMessage;

    /// <summary>
    /// Removing the RabbitMQ URI makes every publish fail, which drives the error path.
    /// </summary>
    private static TestLogger Start(bool withQueue = true)
    {
        var logger = new TestLogger();
        var settings = GlobalSettingsTests.Settings();
        if (!withQueue) settings.Remove(SelsaBex.SettingNames.Platform.RabbitMqUri);
        TestSettings.Initialize(settings, logger);
        return logger;
    }

    /// <summary>
    /// Keeps only "Queued on" lines and cuts them at the first ':', leaving the queue and exchange
    /// names.
    /// </summary>
    private static List<string> Queued(TestLogger logger) =>
        logger.Entries.Where(e => e.Message.StartsWith("Queued on ")).Select(e => e.Message.Split(':')[0]).ToList();

    [Fact]
    public void QueueJob_publishes_the_event_under_its_queue_and_exchange()
    {
        var logger = Start();
        var evt = new CreateOrderEvent { SalesOrderCreationRequest = null!, EntityId = Guid.NewGuid() };

        // The same event is published three times. A plain event goes to its base queue, one with
        // a next run time goes to the "_Scheduled" queue, and one with a failed attempt goes to
        // "_Retry", even though its schedule is still set. The exchange is the event name every
        // time.
        SelsaBex.Instance.QueueJob(evt);
        evt.ScheduledNextRunOnUtc = DateTime.UtcNow.AddHours(1);
        SelsaBex.Instance.QueueJob(evt);
        evt.FailedAttemptsSinceLastSuccessfulRun = 1;
        SelsaBex.Instance.QueueJob(evt);

        Assert.Equal(
            ["Queued on CreateOrderEvent through exchange CreateOrderEvent",
             "Queued on CreateOrderEvent_Scheduled through exchange CreateOrderEvent",
             "Queued on CreateOrderEvent_Retry through exchange CreateOrderEvent"],
            Queued(logger));
        Assert.Contains(evt.EntityId.ToString(), logger.Entries[0].Message);
    }

    [Fact]
    public void A_failed_publish_is_logged_and_thrown()
    {
        var logger = Start(withQueue: false);

        var evt = new CreateOrderEvent
        {
            SalesOrderCreationRequest = """{"Order": {"PurchaseOrderReference": "PO-7"}, "NewUserEmail": "ann@shop.test"}"""
                .JsonDeserialize<SalesOrderCreationRequest>()
        };

        // The failed publish is thrown to the caller only after it has been logged.
        Assert.ThrowsAny<Exception>(() => SelsaBex.Instance.QueueJob(evt));

        var (level, message) = Assert.Single(logger.Entries);
        Assert.Equal(LogLevel.Error, level);
        Assert.StartsWith("Queuing a job failed: object:CreateOrderEvent", message);
        // The error line contains the full serialized event.
        Assert.Contains(evt.JsonSerialize(true), message);
    }

    [Fact]
    public void Requeue_counts_runs_reschedules_and_stops_past_the_threshold()
    {
        var logger = Start();
        var evt = new CreateOrderEvent
        {
            SalesOrderCreationRequest = null!, RunningIntervalInSeconds = 600, FailedAttemptsThreshold = 2
        };

        // A failed run increments the count and schedules the next run RunningIntervalInSeconds
        // (600) from now.
        evt.Requeue(isSuccessRun: false);
        Assert.Equal(1, evt.FailedAttemptsSinceLastSuccessfulRun);
        Assert.InRange(evt.ScheduledNextRunOnUtc, DateTime.UtcNow.AddSeconds(590), DateTime.UtcNow.AddSeconds(600));
        // This second failure reaches the threshold of 2.
        evt.Requeue(isSuccessRun: false);
        Assert.Equal(2, evt.FailedAttemptsSinceLastSuccessfulRun);
        // A successful run resets the failure count to 0.
        evt.Requeue();
        Assert.Equal(0, evt.FailedAttemptsSinceLastSuccessfulRun);
        Assert.True(evt.IsSuccessOnLastRun);
        evt.IsFinalJob = true;
        evt.Requeue();

        // The four requeues publish only twice. The first failure goes to retry. The failure that
        // reaches the threshold publishes nothing, and only one of the two later calls publishes,
        // to the scheduled queue.
        Assert.Equal(["Queued on CreateOrderEvent_Retry", "Queued on CreateOrderEvent_Scheduled"],
            Queued(logger).Select(q => q.Split(" through")[0]));
    }

    [Fact]
    public void Requeue_of_a_message_queues_it_again_below_the_threshold()
    {
        var logger = Start();
        var message = new ReminderMessage { FailedAttemptsThreshold = 1 };

        // Without a schedule, a successful requeue publishes to the base queue.
        message.Requeue();
        // The failure reaches the threshold of 1, so it is counted but not published.
        message.Requeue(isSuccessRun: false);

        Assert.Equal(["Queued on ReminderMessage through exchange ReminderMessage"], Queued(logger));
        Assert.Equal(1, message.FailedAttemptsSinceLastSuccessfulRun);
        Assert.False(message.IsSuccessOnLastRun);
    }
}
