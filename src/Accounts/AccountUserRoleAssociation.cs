/*
 * Records one link between a user in an account and a role, by custom role id and by system role
 * type, with sales channel and site ids alongside.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts
{
    [RestmeDbCollection("TorroZoAccounts_UsersInRoles")]
    public class AccountUserRoleAssociation : BaseEntity
    {
        [DbColumn] public long AccountId { get; set; }
        [DbColumn] public long UserId { get; set; }
        [DbColumn] public long CustomRoleId { get; set; }
        [DbColumn] public long SalesChannelId { get; set; }
        [DbColumn] public long SiteId { get; set; }
        [DbColumn] public AccountUserRoleType SystemRoleType { get; set; }
    }
}
