/*
 * A typed BaseEntityCollection of MerchantAccount items that adds no members.
 */
using TorroZo.Common;

namespace TorroZo.Common.Accounts
{
    public class MerchantAccountCollection : BaseEntityCollection<MerchantAccount>
    {
    }
}
