/*
 * A typed BaseEntityCollection of CrmAccount items that adds no members.
 */
namespace TorroZo.Common.Accounts
{
    public class CrmAccountCollection : BaseEntityCollection<CrmAccount>
    {
    }
}
