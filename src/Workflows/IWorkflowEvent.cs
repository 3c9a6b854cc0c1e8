namespace TorroZo.Common.Workflows;

/// <summary>
/// A workflow job that is queued for the workers, identified by its event id.
/// </summary>
public interface IWorkflowEvent : IWorkflowJobEntity
{
    Guid EventId { get; }
}
