/*
 * A typed BaseEntityCollection of UserToken items that adds no members.
 */
using TorroZo.Common;

namespace TorroZo.Common.Accounts
{
    public class UserTokenCollection : BaseEntityCollection<UserToken>
    {
    }
}
