/*
 * Typed collection of WorkflowTransition items that adds nothing to its base.
 */
namespace TorroZo.Common.Workflows;

public class WorkflowTransitionCollection :BaseEntityCollection<WorkflowTransition>
{
    
}
