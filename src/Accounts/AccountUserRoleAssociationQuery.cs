
/*
 * Query parameters that narrow role associations by account id and user id.
 */
namespace TorroZo.Common.Accounts
{
    public class AccountUserRoleAssociationQuery : BaseQuery
    {
        public long AccountId { get; set; }
        public long UserId { get; set; }
    }
}
