/*
 * Typed collection of ProjectEntityTag entities, with no members of its own.
 */
namespace TorroZo.Common.Tags;

public class ProjectEntityTagCollection : BaseEntityCollection<ProjectEntityTag>
{
}
