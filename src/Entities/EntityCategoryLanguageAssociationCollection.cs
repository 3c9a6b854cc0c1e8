/*
 * Declares the typed collection type for EntityCategoryLanguageAssociation records.
 */
namespace TorroZo.Common.Entities;

public class EntityCategoryLanguageAssociationCollection
    : BaseEntityCollection<EntityCategoryLanguageAssociation>
{
}
