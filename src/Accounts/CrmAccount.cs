/*
 * Holds a CRM account's profile: name, description, industry, revenue with a currency id, contact
 * numbers, website and email. It also keeps billing and shipping address ids, a rating, an
 * employee count and an optional parent account id. The class is tagged with the collection
 * "CrmAccounts" and the workflow entity name "CRM Account".
 */
using TorroZo.Common.Restme;
using TorroZo.Common.Workflows;

namespace TorroZo.Common.Accounts
{
    [RestmeDbCollection("CrmAccounts")]
    [WorkflowEntity("CRM Account")]
    public class CrmAccount : BaseEntity
    {
        /// <summary>
        /// All nine string properties in this class are required members, so an object initialiser
        /// must set each one, even if only to an empty string.
        /// </summary>
        [DbColumn] public required string Name { get; set; }
        [DbColumn] public DateTime CreatedOnUtc { get; set; }
        [DbColumn] public DateTime UpdatedOnUtc { get; set; }
        [DbColumn] public required string Description { get; set; }
        [DbColumn] public long AccountTypeId { get; set; } = 0;
        [DbColumn] public required string Industry { get; set; }
        [DbColumn] public decimal AnnualRevenue { get; set; }
        [DbColumn] public long CurrencyId { get; set; }
        [DbColumn] public required string FaxNumber { get; set; }
        [DbColumn] public long BillingAddressId { get; set; }
        [DbColumn] public long ShippingAddressId { get; set; }
        [DbColumn] public int GeneralRating { get; set; }
        [DbColumn] public required string OfficePhoneNumber { get; set; }
        [DbColumn] public required string AlternatePhoneNumber { get; set; }
        [DbColumn] public required string Website { get; set; }
        [DbColumn] public long ParentAccountId { get; set; } = 0;
        [DbColumn] public int NumberOfEmployees { get; set; }
        [DbColumn] public required string Email { get; set; }
        [DbColumn] public required string SICCode { get; set; }
    }
}
