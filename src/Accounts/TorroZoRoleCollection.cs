/*
 * A typed BaseEntityCollection of TorroZoRole items that adds no members.
 */
using TorroZo.Common;

namespace TorroZo.Common.Accounts
{
    public class TorroZoRoleCollection : BaseEntityCollection<TorroZoRole>
    {
    }
}
