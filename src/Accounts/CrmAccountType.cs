/*
 * A named CRM account type, tagged with the collection "CrmAccounts_Types".
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts
{
    [RestmeDbCollection("CrmAccounts_Types")]
    public class CrmAccountType : BaseEntity
    {
        [DbColumn] public required string Name { get; set; }
    }
}
