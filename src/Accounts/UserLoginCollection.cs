/*
 * A typed BaseEntityCollection of UserLogin items that adds no members.
 */
using TorroZo.Common;

namespace TorroZo.Common.Accounts
{
    public class UserLoginCollection : BaseEntityCollection<UserLogin>
    {
    }
}
