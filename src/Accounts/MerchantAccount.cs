/*
 * Holds a merchant's account settings under the collection "merchantAccounts": name, type, locale
 * formats, pricing, stock and tax switches. It also holds a set of default references, such as
 * price group, currency, country, sales channel, site and primary admin user and contact. Each
 * default reference carries DbColumn with an explicit camel-case FieldName and a denormalization
 * attribute that names a source collection and field. So each id is paired with values such as
 * names or codes that come from the same source collection.
 */
using TorroZo.Common.Customers;
using TorroZo.Common.Products;
using TorroZo.Common.Restme;
using TorroZo.Common.Sales;
using TorroZo.Common.Taxes;

namespace TorroZo.Common.Accounts
{
    [RestmeDbCollection("merchantAccounts")]
    public class MerchantAccount : BaseEntity
    {
        /// <summary>
        /// The properties from here down to CurrencyDecimals carry no DbColumn attribute, and only
        /// those from DefaultPriceGroupId onward are marked.
        /// </summary>
        public required string Name { get; set; }
        public DateTime CreatedOnUtc { get; set; }
        public MerchantType AccountType { get; set; }

        public required string DefaultLanguageCode { get; set; }
        public required string DefaultDateFormat { get; set; }
        public required string DefaultTimeFormat { get; set; }
        public required string DefaultNameFormat { get; set; }

        public PriceVatCalculationType ProductPriceVatCalculationType { get; set; }
        public bool StockControlEnabled { get; set; }

        // Tax settings
        public bool EuTaxReverseChargeEnabled { get; set; }
        public bool UseDefaultCountryTaxRateIfNotSpecified { get; set; }

        public bool MultiLanguageEnabled { get; set; }
        public long DefaultLanguageId { get; set; }
        public TaxDependencyType TaxDependencyType { get; set; }
        /// <summary>
        /// A settable int here, unlike the legacy shape that always returns 2, so it reads 0 until
        /// something assigns it.
        /// </summary>
        public int CurrencyDecimals { get; set; }

        /// <summary>
        /// The boolean in each denormalization attribute is true exactly where the field argument
        /// is "id", as in tierPriceGroups.id here. It is false for the values drawn beside that id,
        /// as with tierPriceGroups.name below.
        /// </summary>
        [DbColumn(FieldName = "defaultPriceGroupId")]
        [DenormalizedField("tierPriceGroups", "id", true)]
        public long DefaultPriceGroupId { get; set; }

        [DbColumn(FieldName = "defaultPriceGroupName")]
        [DenormalizedField("tierPriceGroups", "name", false)]
        public required string DefaultPriceGroupName { get; set; }

        /// <summary>
        /// The currency group is an id, a display text and a three-letter code, all drawn from
        /// "currencies".
        /// </summary>
        [DbColumn(FieldName = "defaultCurrencyId")]
        [DenormalizedField("currencies", "id", true)]
        public long DefaultCurrencyId { get; set; }

        [DbColumn(FieldName = "defaultCurrencyDisplay")]
        [Denormalized("currencies", "display", false)]
        public required string DefaultCurrencyDisplay { get; set; }

        [DbColumn(FieldName = "defaultCurrencyThreeLetterCode")]
        [Denormalized("currencies", "threeLetterCode", false)]
        public required string DefaultCurrencyThreeLetterCode { get; set; }

        [DbColumn(FieldName = "defaultCountryId")]
        [Denormalized("countries", "id", true)]
        public long DefaultCountryId { get; set; }

        [DbColumn(FieldName = "defaultCountryName")]
        [Denormalized("countries", "name", false)]
        public required string DefaultCountryName { get; set; }

        /// <summary>
        /// The sales channel group is an id, a type and a name, all drawn from "salesChannels".
        /// </summary>
        [DbColumn(FieldName = "defaultSalesChannelId")]
        [Denormalized("salesChannels", "id", true)]
        public long DefaultSalesChannelId { get; set; }

        [DbColumn(FieldName = "defaultSalesChannelType")]
        [Denormalized("salesChannels", "type", false)]
        public SalesChannelType DefaultSalesChannelType { get; set; }

        [DbColumn(FieldName = "defaultSalesChannelName")]
        [Denormalized("salesChannels", "name", false)]
        public required string DefaultSalesChannelName { get; set; }

        /// <summary>
        /// The site group draws its id, name and sales channel id from "oSites".
        /// </summary>
        [DbColumn(FieldName = "defaultSiteId")]
        [Denormalized("oSites", "id", true)]
        public long DefaultSiteId { get; set; }

        [DbColumn(FieldName = "defaultSiteName")]
        [Denormalized("oSites", "name", false)]
        public required string DefaultSiteName { get; set; }

        /// <summary>
        /// Drawn from oSites.salesChannelId and flagged false, and held as a string, while
        /// DefaultSalesChannelId is a long drawn from salesChannels.id.
        /// </summary>
        [DbColumn(FieldName = "defaultSiteSalesChannelId")]
        [Denormalized("oSites", "salesChannelId", false)]
        public required string DefaultSiteSalesChannelId { get; set; }

        /// <summary>
        /// The admin's user id and contact id are each flagged true against their own collections,
        /// users and contacts. So the email below and the first and last names come from two
        /// different records.
        /// </summary>
        [DbColumn(FieldName = "primaryAdminUserId")]
        [Denormalized("users", "id", true)]
        public long PrimaryAdminUserId { get; set; }

        [DbColumn(FieldName = "primaryAdminUserEmail")]
        [Denormalized("users", "email", false)]
        public required string PrimaryAdminUserEmail { get; set; }

        [DbColumn(FieldName = "primaryAdminUserContactId")]
        [Denormalized("contacts", "id", true)]
        public long PrimaryAdminUserContactId { get; set; }

        [DbColumn(FieldName = "primaryAdminUserContactFirstName")]
        [Denormalized("contacts", "firstName", false)]
        public required string PrimaryAdminUserContactFirstName { get; set; }

        [DbColumn(FieldName = "primaryAdminUserContactLastName")]
        [Denormalized("contacts", "lastName", false)]
        public required string PrimaryAdminUserContactLastName { get; set; }
    }
}
