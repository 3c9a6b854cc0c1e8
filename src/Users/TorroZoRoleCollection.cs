/*
 * Typed collection of TorroZoRole entities that adds nothing to BaseEntityCollection.
 */
namespace TorroZo.Common.Users;

public class TorroZoRoleCollection : BaseEntityCollection<TorroZoRole>
{
}
