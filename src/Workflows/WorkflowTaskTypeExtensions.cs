/*
 * Maps a WorkflowTaskType to a JobType: CreateTodo gives WorkflowEvent, SMS and email both give
 * WorkflowJob, WebHook gives Webhook, and any other value gives Unknown.
 */
namespace TorroZo.Common.Workflows
{
    public static class WorkflowTaskTypeExtensions
    {
        public static JobType ToJobType(this WorkflowTaskType taskType)
        {
            return taskType switch
            {
                WorkflowTaskType.CreateTodo => JobType.WorkflowEvent,
                WorkflowTaskType.SendSmsMessage => JobType.WorkflowJob,
                WorkflowTaskType.SendEmail => JobType.WorkflowJob,
                WorkflowTaskType.WebHook => JobType.Webhook,
                _ => JobType.Unknown
            };
        }
    }
}
