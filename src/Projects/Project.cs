/*
 * Maps projects to the Projects collection and registers them as the workflow entity Project. Each
 * project records its name, creation time and creator, owner account and linked sales order. It
 * also copies details of its associated workflow: ID, name, definition, current stage ID and name,
 * target type, target class name and custom entity ID.
 */
using TorroZo.Common.Workflows;
using TorroZo.Restme;

namespace TorroZo.Common.Projects;

[RestmeDbCollection("Projects"), WorkflowEntity("Project")]
public class Project : BaseEntity
{
    [DbColumn]
    public required string Name { get; set; }

    [DbColumn]
    public DateTime CreatedOnUtc { get; set; }

    [DbColumn]
    public long CreatedByUserId { get; set; }

    /// <summary>
    /// Owner Account ID 
    /// </summary>
    [DbColumn]
    public long OwnerAccountId { get; set; }

    [DbColumn]
    public long AssociatedWorkflowId { get; set; }

    [DbColumn]
    public long AssociatedSalesOrderId { get; set; }

    [DbColumn]
    public required string AssociatedWorkflowName { get; set; }

    [DbColumn]
    public required string AssociatedWorkflowStageName { get; set; }

    [DbColumn]
    public long AssociatedWorkflowDefinitionId { get; set; }
    
    [DbColumn]
    public long AssociatedWorkflowCurrentStageId { get; set; }

    [DbColumn]
    public WorkflowTargetType AssociatedWorkflowTargetType { get; set; }

    [DbColumn]
    public required string AssociatedWorkflowTargetSystemEntityFullClassName { get; set; }

    /// <summary>
    /// Complimentary to the customer entity id.
    /// </summary>
    [DbColumn]
    public long AssociatedWorkflowTargetCustomEntityId { get; set; }

    /// <summary>
    /// Tags are held in one required string rather than a list, so splitting them is left to
    /// callers.
    /// </summary>
    [DbColumn]
    public required string AssociatedTags { get; set; }
}

public class ProjectCollection : BaseEntityCollection<Project>
{
}
