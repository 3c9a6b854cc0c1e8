/*
 * A claim type and value attached to a role id, and both strings are required members.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts
{
    [RestmeDbCollection("role_claims")]
    public class RoleClaim : BaseEntity
    {
        [DbColumn] public long RoleId { get; set; }
        [DbColumn] public required string ClaimType { get; set; }
        [DbColumn] public required string ClaimValue { get; set; }
    }
}
