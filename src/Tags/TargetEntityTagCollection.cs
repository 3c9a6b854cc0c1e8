/*
 * Typed collection of TargetEntityTag entities, with no members of its own.
 */
namespace TorroZo.Common.Tags;

public class TargetEntityTagCollection : BaseEntityCollection<TargetEntityTag>
{
}
