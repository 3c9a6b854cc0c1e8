/*
 * Declares the typed collection type for EntityFieldGroup records.
 */
namespace TorroZo.Common.Entities;

public class EntityFieldGroupCollection
    : BaseEntityCollection<EntityFieldGroup>
{
}
