/*
 * A typed BaseEntityCollection of RoleClaim items that adds no members.
 */
using TorroZo.Common;

namespace TorroZo.Common.Accounts
{
    public class RoleClaimCollection : BaseEntityCollection<RoleClaim>
    {
    }
}
