/*
 * Declares the typed collection type for EntityCategory records.
 */
namespace TorroZo.Common.Entities;

public class EntityCategoryCollection : BaseEntityCollection<EntityCategory>
{
}
