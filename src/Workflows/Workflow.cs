/*
 * Describes a workflow row in "Workflows": the definition it came from, its current stage with
 * that stage's start time, JSON input and output, name and status, the target record, and job
 * counters. Account, site and sales-channel ids scope the row, with the account and definition
 * names kept beside their ids.
 */
namespace TorroZo.Common.Workflows
{
    [RestmeDbCollection("Workflows")]
    public class Workflow : BaseEntity
    {
        [DbColumn]
        public DateTime CreatedOnUtc { get; set; }

        [DbColumn]
        public DateTime LastUpdatedOnUtc { get; set; }

        [DbColumn]
        public Int64 WorkflowDefinitionId { get; set; }

        [DbColumn]
        public Int64 CurrentStageId { get; set; }

        [DbColumn]
        public DateTime CurrentStageStartedOnUtc { get; set; }

        [DbColumn]
        public Int64 AssociatedUserId { get; set; }

        [DbColumn]
        public Int64 SystemEntityRecordId { get; set; }

        [DbColumn]
        public Int64 CustomEntityRecordId { get; set; }

        /// <summary>
        /// Stage input and output are held as raw JSON strings; both are required, so an empty
        /// string must be given where there is no content.
        /// </summary>
        [DbColumn]
        public required string CurrentStageJsonInput { get; set; }

        [DbColumn]
        public required string CurrentStageJsonOutput { get; set; }

        [DbColumn]
        public Int64 AccountId { get; set; }

        [DbColumn]
        public required string AccountName { get; set; }

        [DbColumn]
        public required string WorkflowDefinitionName { get; set; }

        [DbColumn]
        public int PriorityOrder { get; set; }

        [DbColumn]
        public bool StopProcessOtherMatchedWorkflow { get; set; }

        [DbColumn]
        public required string CurrentStageName { get; set; }

        [DbColumn]
        public EntityStatus CurrentStageStatus { get; set; }

        [DbColumn]
        public int TotalJobs { get; set; }

        [DbColumn]
        public int TotalCompletedJobs { get; set; }

        /// <summary>
        /// Like WorkflowEntity.UniqueIdentifier, the target is named either by a system entity's
        /// full class name or by a custom entity id.
        /// </summary>
        [DbColumn]
        public required string TargetSystemEntityFullClassName { get; set; }

        [DbColumn]
        public Int64 TargetCustomEntityId { get; set; }

        [DbColumn]
        public Int64 SiteId { get; set; }

        [DbColumn]
        public Int64 SalesChannelId { get; set; }
    }

    public class WorkflowCollection : BaseEntityCollection<Workflow>
    {
    }
}
