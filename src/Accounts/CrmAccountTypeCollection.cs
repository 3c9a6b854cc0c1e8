/*
 * A typed BaseEntityCollection of CrmAccountType items that adds no members.
 */
namespace TorroZo.Common.Accounts
{
    public class CrmAccountTypeCollection : BaseEntityCollection<CrmAccountType>
    {
    }
}
