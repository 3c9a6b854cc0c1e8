/*
 * Join record that pairs a user id with a role id.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts
{
    [RestmeDbCollection("user_roles")]
    public class UserRole : BaseEntity
    {
        [DbColumn] public long UserId { get; set; }
        [DbColumn] public long RoleId { get; set; }
    }
}
