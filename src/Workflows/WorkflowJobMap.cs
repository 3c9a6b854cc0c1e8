/*
 * Declares job kinds, the queues jobs go to and job states. JobQueueType bands queues by hundreds
 * for order, payment, entity field value and message jobs, with the order PDF queues at 101 to
 * 103.
 */
using System.ComponentModel.DataAnnotations;
using TorroZo.Common.Entities;

namespace TorroZo.Common.Workflows;

public enum JobType
{
    Unknown = 0,
    WorkflowJob = 10,
    WorkflowEvent = 20,
    Webhook = 30,
    WorkflowScheduler = 90
}

public enum JobQueueType
{
    /// <summary>
    /// JobByObject is 0 and so is the default queue.
    /// </summary>
    JobByObject = 0,
    JobById = 10,
    
    OrderImmediateWorkflow = 100,
    OrderPdfConfirmation = 101,
    OrderPdfInvoice = 102,
    OrderPdfPackingSlip = 103,
        
    PaymentImmediateWorkflow = 200,

    SiteSettingEntityFieldValues = 300,
    ThemeSettingEntityFieldValues = 301,
    SiteContentEntityFieldValues = 302,
    
    TorroZoMessageDispatcher = 400,
    TorroZoMessageSpamMailReport = 410
}

public enum JobStatus
{
    NotStartedOrStopped = 0,
    InProgress = 10,
    Completed = 20,
    /// <summary>
    /// At 90, this stop state sits apart from the progress values 0 to 20.
    /// </summary>
    StoppedAfterTooManyFailedAttempted = 90
}
