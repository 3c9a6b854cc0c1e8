/*
 * Kinds of job stored in Job.JobType; Unknown is zero.
 */
namespace TorroZo.Common.Jobs
{
    public enum JobType
    {
        Unknown = 0,

        WorkflowTaskMessage = 10,
        WorkflowTaskTodo = 20,

        Webhook = 30,

        WorkflowScheduler = 90,
    }
}
