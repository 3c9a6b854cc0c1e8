/*
 * Tag on a lead, stored in Tags_Leads. EntityTagHelper maps LeadId to and from OwnerEntityId.
 */
using TorroZo.Common.Directory;

namespace TorroZo.Common.Tags;

[RestmeDbCollection("Tags_Leads")]
public class LeadEntityTag : BaseEntity, ITag
{
    [DbColumn] public long TagId { get; set; }
    [DbColumn] public long LeadId { get; set; }
    [DbColumn] public required string Name { get; set; }
    [DbColumn] public decimal Weight { get; set; }
}
