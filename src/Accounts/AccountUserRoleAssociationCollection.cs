/*
 * A typed BaseEntityCollection of AccountUserRoleAssociation items that adds no members.
 */
namespace TorroZo.Common.Accounts
{
    public class AccountUserRoleAssociationCollection : BaseEntityCollection<AccountUserRoleAssociation>
    {
    }
}
