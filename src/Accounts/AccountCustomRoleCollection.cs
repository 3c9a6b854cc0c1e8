/*
 * A typed BaseEntityCollection of AccountCustomRole items that adds no members of its own.
 */
namespace TorroZo.Common.Accounts
{
    public class AccountCustomRoleCollection : BaseEntityCollection<AccountCustomRole>
    {
    }
}
