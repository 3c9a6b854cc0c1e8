/*
 * Extends Category with an entity type and a depth level, mapped to EntityCategories.
 */
using TorroZo.Common.Directory;
using TorroZo.Restme;

namespace TorroZo.Common.Entities;

[RestmeDbCollection("EntityCategories")]
public class EntityCategory : Category
{
    [DbColumn]
    public virtual EntityType EntityType { get; set; }

    [DbColumn]
    public int LevelOfDepth { get; set; }
}
