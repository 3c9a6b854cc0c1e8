/*
 * Tag on a target, stored in Tags_Targets. EntityTagHelper maps TargetId to and from
 * OwnerEntityId.
 */
using TorroZo.Common.Directory;

namespace TorroZo.Common.Tags;

[RestmeDbCollection("Tags_Targets")]
public class TargetEntityTag : BaseEntity, ITag
{
    [DbColumn] public long TagId { get; set; }
    [DbColumn] public long TargetId { get; set; }
    [DbColumn] public required string Name { get; set; }
    [DbColumn] public decimal Weight { get; set; }
}
