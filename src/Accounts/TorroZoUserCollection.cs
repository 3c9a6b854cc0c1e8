/*
 * A typed BaseEntityCollection of User items that adds no members.
 */
using TorroZo.Common;

namespace TorroZo.Common.Accounts
{
    public class TorroZoUserCollection : BaseEntityCollection<User>
    {
    }
}
