/*
 * Declares the typed collection type for CustomEntity records.
 */
namespace TorroZo.Common.Entities;

public class CustomEntityCollection : BaseEntityCollection<CustomEntity>
{
}
