
/*
 * Query parameters for custom roles that add an AccountId filter to BaseQuery.
 */
namespace TorroZo.Common.Accounts
{
    public class AccountCustomRoleQuery : BaseQuery
    {
        public long AccountId { get; set; }
    }
}
