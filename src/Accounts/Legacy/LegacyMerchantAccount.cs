/*
 * Holds merchant-wide defaults: currency, country, sales channel, site, language and date, time
 * and name formats. It also holds pricing, stock and tax switches, and a block of values that sit
 * beside the default ids, such as price group, currency, country, site and sales channel names and
 * the primary admin user's details. The ids and the copied values are all plain properties, and no
 * attribute ties them to a source. Every string property is a required member.
 */
using TorroZo.Common.Products;
using TorroZo.Common.Restme;
using TorroZo.Common.Sales;
using TorroZo.Common.Taxes;

namespace TorroZo.Common.Accounts.Legacy
{
    /// <summary>
    /// Older merchant account shape in "torroZoAccounts", with no base entity and no column
    /// attributes.
    /// </summary>
    [RestmeDbCollection("torroZoAccounts")]
    public class LegacyMerchantAccount
    {
        /// <summary>
        /// Name, the four default format strings and each string in the denormalized region are
        /// required, so an initialiser must supply all fifteen strings.
        /// </summary>
        public required string Name { get; set; }
        public DateTime CreatedOnUtc { get; set; }
        public MerchantType AccountType { get; set; }

        public long DefaultCurrencyId { get; set; }
        public long DefaultCountryId { get; set; }
        public long DefaultSalesChannelId { get; set; }
        public long DefaultSiteId { get; set; }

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
        public long DefaultPriceGroupId { get; set; }

        #region denormalized fields

        /// <summary>
        /// Always returns 2 and has no setter, so it cannot vary per account, whereas
        /// MerchantAccount.CurrencyDecimals is a settable property.
        /// </summary>
        public int CurrencyDecimals => 2;
        public required string DefaultPriceGroupName { get; set; }
        public required string DefaultCurrencyDisplay { get; set; }
        public required string DefaultCurrencyThreeLetterCode { get; set; }
        public required string DefaultCountryName { get; set; }
        /// <summary>
        /// The admin user id and contact id sit beside copies of the email and names, and nothing
        /// in this class updates those copies when an id changes.
        /// </summary>
        public long PrimaryAdminUserId { get; set; }
        public long PrimaryAdminUserContactId { get; set; }
        public required string PrimaryAdminUserEmail { get; set; }
        public required string PrimaryAdminUserContactFirstName { get; set; }
        public required string PrimaryAdminUserContactLastName { get; set; }
        public SalesChannelType DefaultSalesChannelType { get; set; }
        public required string DefaultSalesChannelName { get; set; }
        public required string DefaultSiteName { get; set; }
        public required string DefaultSiteSalesChannelId { get; set; }

        #endregion
    }
}
