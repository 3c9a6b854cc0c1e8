/*
 * Links one entity id to one entity category id, stored in EntityCategories_NoDirectUse.
 */
using TorroZo.Restme;

namespace TorroZo.Common.Entities;

[RestmeDbCollection("EntityCategories_NoDirectUse")]
public class EntityCategoryAssociation : BaseEntity
{
    [DbColumn]
    public long EntityId { get; set; }

    [DbColumn]
    public long EntityCategoryId { get; set; }
}
