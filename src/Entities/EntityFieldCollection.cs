/*
 * Declares the typed collection type for EntityField records.
 */
namespace TorroZo.Common.Entities;

public class EntityFieldCollection
    : BaseEntityCollection<EntityField>
{
}
