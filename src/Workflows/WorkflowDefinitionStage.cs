/*
 * Describes one stage of a workflow definition in "Workflows_Definitions_Stages": its name, its
 * parent definition id, what triggers execution, whether moving to the next stage is manual, and a
 * schedule given by cycle length, period interval and start time.
 */
namespace TorroZo.Common.Workflows
{
    [RestmeDbCollection("Workflows_Definitions_Stages")]
    public class WorkflowDefinitionStage : BaseEntity
    {
        [DbColumn]
        public required string Name { get; set; }

        [DbColumn]
        public Int64 WorkflowDefinitionId { get; set; }

        [DbColumn]
        public WorkflowExecutionTriggerType
            ExecutionTriggerType { get; set; }

        [DbColumn]
        public bool ManualProgressToNextStage { get; set; }

        [DbColumn]
        public int
            ExecutionScheduleCycleLength
        {
            get;
            set;
        }

        [DbColumn]
        public int ExecutionScheduleCyclePeriodInterval { get; set; }

        [DbColumn]
        public DateTime ExecutionScheduleStartDateTime { get; set; }
    }

    public class WorkflowDefinitionStageCollection : BaseEntityCollection<WorkflowDefinitionStage>
    {
    }
}
