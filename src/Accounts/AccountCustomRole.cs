/*
 * Holds a custom role that belongs to one account, with a required name and description, under the
 * collection name "TorroZoAccounts_CustomUserRoles".
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts
{
    [RestmeDbCollection("TorroZoAccounts_CustomUserRoles")]
    public class AccountCustomRole : BaseEntity
    {
        [DbColumn] public required string Name { get; set; }
        [DbColumn] public required string Description { get; set; }
        [DbColumn] public long AccountId { get; set; }
    }
}
