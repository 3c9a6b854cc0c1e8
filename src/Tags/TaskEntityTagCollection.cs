namespace TorroZo.Common.Tags;

/// <summary>
/// Typed collection of TaskEntityTag entities, with no members of its own.
/// </summary>
public class TaskEntityTagCollection : BaseEntityCollection<TaskEntityTag>
{
}
