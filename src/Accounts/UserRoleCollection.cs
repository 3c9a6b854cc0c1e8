/*
 * A typed BaseEntityCollection of UserRole items that adds no members.
 */
using TorroZo.Common;

namespace TorroZo.Common.Accounts
{
    public class UserRoleCollection : BaseEntityCollection<UserRole>
    {
    }
}
