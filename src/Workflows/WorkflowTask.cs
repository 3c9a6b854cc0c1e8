/*
 * Describes a task within a workflow stage in "Workflows_Definitions_Tasks": its name and
 * WorkflowTaskType, whether an operator template is allowed, the owning stage and definition with
 * their names, and account, site and sales-channel ids, plus a typed collection.
 */
namespace TorroZo.Common.Workflows
{
    [RestmeDbCollection("Workflows_Definitions_Tasks")]
    public class WorkflowTask : BaseEntity
    {
        [DbColumn]
        public required string Name { get; set; }

        [DbColumn]
        public Int64 WorkflowStageId { get; set; }

        [DbColumn]
        public WorkflowTaskType TaskType { get; set; }

        [DbColumn]
        public bool AllowOperatorTemplate { get; set; }

        [DbColumn]
        public Int64 AccountId { get; set; }

        [DbColumn]
        public required string WorkflowStageName { get; set; }

        [DbColumn]
        public Int64 WorkflowDefinitionId { get; set; }

        [DbColumn]
        public required string WorkflowDefinitionName { get; set; }

        [DbColumn]
        public Int64 SiteId { get; set; }

        [DbColumn]
        public Int64 SalesChannelId { get; set; }
    }

    public class WorkflowTaskCollection : BaseEntityCollection<WorkflowTask>
    {
    }
}
