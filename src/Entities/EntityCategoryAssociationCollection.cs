/*
 * Declares the typed collection type for EntityCategoryAssociation records.
 */
namespace TorroZo.Common.Entities;

public class EntityCategoryAssociationCollection
    : BaseEntityCollection<EntityCategoryAssociation>
{
}
