/*
 * Describes a job row in the "Jobs" collection: the account, workflow, stage and task it belongs
 * to, who attempted it, its attempt timing, its lock flag and its status. Alongside the ids it
 * carries the names and statuses of the related definition, stage and task, and the attempting
 * user's first and last name.
 */
namespace TorroZo.Common.Workflows
{
    [RestmeDbCollection("Jobs")]
    public class Job : BaseEntity
    {
        [DbColumn]
        public Int64 AccountId { get; set; }

        [DbColumn]
        public Int64 AttemptedByWorkflowId { get; set; }

        [DbColumn]
        public Int64 AttemptedByWorkflowTaskId { get; set; }

        [DbColumn]
        public JobStatus JobStatus { get; set; }

        [DbColumn]
        public DateTime CreatedOnUtc { get; set; }

        [DbColumn]
        public DateTime LastAttemptedOnUtc { get; set; }

        [DbColumn]
        public bool IsLocked { get; set; }

        [DbColumn]
        public DateTime NextAttemptOnUtc { get; set; }

        [DbColumn]
        public int TotalAttempts { get; set; }

        [DbColumn]
        public Int64 AttemptedByUserId { get; set; }

        /// <summary>
        /// WorkflowTaskTypeExtensions.ToJobType maps a WorkflowTaskType onto these JobType values,
        /// so SendEmail gives WorkflowJob.
        /// </summary>
        [DbColumn]
        public JobType JobType { get; set; }

        [DbColumn]
        public required string AccountName { get; set; }

        [DbColumn]
        public Int64 WorkflowDefinitionId { get; set; }

        [DbColumn]
        public required string WorkflowDefinitionName { get; set; }

        [DbColumn]
        public EntityStatus WorkflowStatus { get; set; }

        [DbColumn]
        public Int64 CurrentWorkflowStageId { get; set; }

        [DbColumn]
        public required string CurrentWorkflowStageName { get; set; }

        [DbColumn]
        public EntityStatus CurrentWorkflowStageStatus { get; set; }

        [DbColumn]
        public required string CurrentWorkflowTaskName { get; set; }

        [DbColumn]
        public EntityStatus CurrentWorkflowTaskStatus { get; set; }

        [DbColumn]
        public WorkflowTaskType CurrentWorkflowTaskType { get; set; }

        [DbColumn]
        public required string AttemptedByUserContactFirstName { get; set; }

        [DbColumn]
        public required string AttemptedByUserContactLastName { get; set; }

        /// <summary>
        /// These two ids mirror the system-entity versus custom-entity split that
        /// WorkflowEntity.IsSystemEntity chooses between.
        /// </summary>
        [DbColumn]
        public Int64 SystemEntityRecordId { get; set; }

        [DbColumn]
        public Int64 CustomEntityRecordId { get; set; }

        [DbColumn]
        public Int64 SiteId { get; set; }

        [DbColumn]
        public Int64 SalesChannelId { get; set; }
    }

    public class JobCollection : BaseEntityCollection<Job>
    {
    }
}
