/*
 * Persisted job record mapped to the "Jobs" table through RestmeTable and RestmeDbColumn
 * attributes. It holds foreign keys to the owning account, the workflow and workflow task, and the
 * user that attempted it. It also holds status and scheduling columns: lock flag, creation, last
 * and next attempt times, and the attempt count. A second block of properties is tagged ReadOnly
 * and carries names, statuses and ids of the related account, workflow, current stage and task,
 * user contact, records, site and sales channel. JobCollection is the typed collection for these
 * records.
 */
using TorroZo.Common.Workflows;
using TorroZo.Common;
using System;

namespace TorroZo.Common.Jobs
{
    /// <summary>
    /// The table name is given explicitly here; each property then supplies its own column name
    /// through fieldName.
    /// </summary>
    [RestmeTable("Jobs")]
    public class Job : BaseEntity
    {
        #region Base Columns

        /// <summary>
        /// The ForeignKey columns are typed long, so an unset reference reads as 0 rather than
        /// null.
        /// </summary>
        [RestmeDbColumn(RestmeDbColumnType.ForeignKey, fieldName: "AccountId")]
        public long AccountId { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.ForeignKey, fieldName: "AttemptedByWorkflowId")]
        public long AttemptedByWorkflowId { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.ForeignKey, fieldName: "AttemptedByWorkflowTaskId")]
        public long AttemptedByWorkflowTaskId { get; set; } = default;

        /// <summary>
        /// Stored as the JobStatus enum, whose values are spaced (0, 10, 20, 90), so the column
        /// holds those numbers rather than 0 to 3.
        /// </summary>
        [RestmeDbColumn(RestmeDbColumnType.NormalColumn, fieldName: "JobStatus")]
        public JobStatus JobStatus { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.NormalColumn, fieldName: "CreatedOnUtc")]
        public DateTime CreatedOnUtc { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.NormalColumn, fieldName: "LastAttemptedOnUtc")]
        public DateTime LastAttemptedOnUtc { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.NormalColumn, fieldName: "IsLocked")]
        public bool IsLocked { get; set; } = default;

        /// <summary>
        /// With the default initializer an unscheduled job carries DateTime.MinValue here, as do
        /// CreatedOnUtc and LastAttemptedOnUtc.
        /// </summary>
        [RestmeDbColumn(RestmeDbColumnType.NormalColumn, fieldName: "NextAttemptOnUtc")]
        public DateTime NextAttemptOnUtc { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.NormalColumn, fieldName: "TotalAttempts")]
        public int TotalAttempts { get; set; } = default;

        /// <summary>
        /// This has no initializer, but as a long it still starts at 0 like the other foreign keys.
        /// </summary>
        [RestmeDbColumn(RestmeDbColumnType.ForeignKey, fieldName: "AttemptedByUserId")]
        public long AttemptedByUserId { get; set; }

        [RestmeDbColumn(RestmeDbColumnType.NormalColumn, fieldName: "JobType")]
        public JobType JobType { get; set; } = default;

        /// <summary>
        /// From here on every column is tagged ReadOnly rather than NormalColumn or ForeignKey. The
        /// string ones start as null, because default for a string is null.
        /// </summary>
        [RestmeDbColumn(RestmeDbColumnType.ReadOnly, fieldName: "AccountName")]
        public string AccountName { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.ReadOnly, fieldName: "WorkflowDefinitionId")]
        public long WorkflowDefinitionId { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.ReadOnly, fieldName: "WorkflowDefinitionName")]
        public string WorkflowDefinitionName { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.ReadOnly, fieldName: "WorkflowStatus")]
        public EntityStatus WorkflowStatus { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.ReadOnly, fieldName: "CurrentWorkflowStageId")]
        public long CurrentWorkflowStageId { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.ReadOnly, fieldName: "CurrentWorkflowStageName")]
        public string CurrentWorkflowStageName { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.ReadOnly, fieldName: "CurrentWorkflowStageStatus")]
        public EntityStatus CurrentWorkflowStageStatus { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.ReadOnly, fieldName: "CurrentWorkflowTaskName")]
        public string CurrentWorkflowTaskName { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.ReadOnly, fieldName: "CurrentWorkflowTaskStatus")]
        public EntityStatus CurrentWorkflowTaskStatus { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.ReadOnly, fieldName: "CurrentWorkflowTaskType")]
        public WorkflowTaskType CurrentWorkflowTaskType { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.ReadOnly, fieldName: "AttemptedByUserContactFirstName")]
        public string AttemptedByUserContactFirstName { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.ReadOnly, fieldName: "AttemptedByUserContactLastName")]
        public string AttemptedByUserContactLastName { get; set; } = default;

        /// <summary>
        /// Both a system and a custom entity record id are carried, each defaulting to 0 when the
        /// job has no such record.
        /// </summary>
        [RestmeDbColumn(RestmeDbColumnType.ReadOnly, fieldName: "SystemEntityRecordId")]
        public long SystemEntityRecordId { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.ReadOnly, fieldName: "CustomEntityRecordId")]
        public long CustomEntityRecordId { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.ReadOnly, fieldName: "SiteId")]
        public long SiteId { get; set; } = default;

        [RestmeDbColumn(RestmeDbColumnType.ReadOnly, fieldName: "SalesChannelId")]
        public long SalesChannelId { get; set; } = default;

        #endregion
    }

    /// <summary>
    /// Adds no members; it only fixes the element type of BaseEntityCollection to Job.
    /// </summary>
    public class JobCollection : BaseEntityCollection<Job>
    {
    }
}
