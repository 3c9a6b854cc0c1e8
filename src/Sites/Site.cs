/*
 * A stored site: its owner account and sales channel, feature switches, defaults for language,
 * country, currency, shipping, payment, pricing and inventory, order minimums, and its theme. Many
 * ids sit next to copies of the related record's name, code or rate; nothing in this class keeps
 * such a pair in step, so whoever changes an id must refresh its copies too. Two JSON columns hold
 * site and theme settings, exposed as parsed collections through wrapper properties.
 */
using TorroZo.Common.Directory;
using TorroZo.Common.Entities;
using TorroZo.Common.Products;
using TorroZo.Common.Accounts;
using TorroZo.Common.Payments;
using TorroZo.Common.Sales;
using TorroZo.Common.Shipping;

namespace TorroZo.Common.Sites;

[RestmeDbCollection("sites")]
public class Site : BaseEntity
{
    [DbColumn]
    public required string Name { get; set; }

    [DbColumn]
    public DateTime CreatedOnUtc { get; set; }

    [DbColumn]
    public long AccountId { get; set; }

    [DbColumn]
    public long SalesChannelId { get; set; }

    [DbColumn]
    public long SiteLogoFileItemId { get; set; }

    [DbColumn]
    public long DefaultDomainNameId { get; set; }

    /// <summary>
    /// Stored as a plain int with no range check here.
    /// </summary>
    [DbColumn]
    public int DefaultNewProductDayPeriod { get; set; }

    [DbColumn]
    public bool MultiLanguageEnabled { get; set; }

    [DbColumn]
    public bool MultiCurrencyEnabled { get; set; }

    [DbColumn]
    public bool ProductReviewEnabled { get; set; }

    [DbColumn]
    public bool EcommerceEnabled { get; set; }

    [DbColumn]
    public bool CustomerAccountRegistrationEnabled { get; set; }

    [DbColumn]
    public long DefaultLanguageId { get; set; }

    [DbColumn]
    public long DefaultCountryId { get; set; }

    [DbColumn]
    public required string SiteSettingsJson { get; set; }

    [DbColumn]
    public required string ActiveThemeSettingsJson { get; set; }

    /// <summary>
    /// Each get parses SiteSettingsJson again, so editing the returned collection changes nothing
    /// stored; assign the edited collection back to serialize it into the column. A null JSON
    /// string reads as null.
    /// </summary>
    public EntityFieldValueCollection? SiteSettings
    {
        get => SiteSettingsJson?.JsonDeserialize<EntityFieldValueCollection>();
        set => SiteSettingsJson = value?.JsonSerialize();
    }

    /// <summary>
    /// Works like SiteSettings over ActiveThemeSettingsJson: read, edit, then assign back, or the
    /// change is lost.
    /// </summary>
    public EntityFieldValueCollection? ActiveThemeSettings
    {
        get => ActiveThemeSettingsJson?.JsonDeserialize<EntityFieldValueCollection>();
        set => ActiveThemeSettingsJson = value?.JsonSerialize();
    }

    [DbColumn]
    public long DefaultCurrencyId { get; set; }

    [DbColumn]
    public long DefaultShippingMethodId { get; set; }

    [DbColumn]
    public long DefaultPaymentSolutionId { get; set; }

    [DbColumn]
    public long ActiveThemeId { get; set; }

    [DbColumn]
    public required string ActiveThemeName { get; set; }

    [DbColumn]
    public long ActiveThemeTemplateId { get; set; }

    [DbColumn]
    public required string DefaultDomainName { get; set; }

    [DbColumn]
    public required string SiteLogoDirectAccessDomain { get; set; }

    [DbColumn]
    public required string SiteLogoDirectAccessPath { get; set; }

    [DbColumn]
    public long DefaultPriceGroupId { get; set; }

    [DbColumn]
    public required string DefaultPriceGroupName { get; set; }

    [DbColumn]
    public required string DefaultCurrencyThreeLetterCode { get; set; }

    [DbColumn]
    public required string DefaultCurrencyDisplay { get; set; }

    /// <summary>
    /// A stored copy kept beside DefaultCurrencyId and DefaultCurrencyThreeLetterCode; this class
    /// never recomputes it.
    /// </summary>
    [DbColumn]
    public decimal DefaultCurrencyExchangeRateToBaseCurrency { get; set; }

    [DbColumn]
    public required string DefaultCountryName { get; set; }

    [DbColumn]
    public required string DefaultCountryTwoLetterIsoCode { get; set; }

    [DbColumn]
    public long LoyaltyCurrencyId { get; set; }

    [DbColumn]
    public required string LoyaltyCurrencyDisplay { get; set; }

    [DbColumn]
    public required string LoyaltyCurrencyName { get; set; }

    [DbColumn]
    public bool AccountStockControlEnabled { get; set; }

    [DbColumn]
    public PriceVatCalculationType AccountPriceVatCalculationType { get; set; }

    [DbColumn]
    public bool AccountEuTaxReverseChargeEnabled { get; set; }

    /// <summary>
    /// Three separate order minimums are stored side by side; this class applies none of them and
    /// does not relate them to one another.
    /// </summary>
    [DbColumn]
    public decimal MinimumOrderItemValueBeforeTax { get; set; }

    [DbColumn]
    public decimal MinimumOrderItemValueInclTax { get; set; }

    [DbColumn]
    public decimal MinimumOrderTotalValue { get; set; }

    [DbColumn]
    public required string DefaultLanguageName { get; set; }

    [DbColumn]
    public required string DefaultLanguageAlpha2 { get; set; }

    [DbColumn]
    public long DefaultCustomerGroupId { get; set; }

    [DbColumn]
    public required string DefaultCustomerGroupName { get; set; }

    [DbColumn]
    public long DefaultInventoryLocationId { get; set; }

    [DbColumn]
    public required string DefaultInventoryLocationName { get; set; }
}

public class SiteCollection : BaseEntityCollection<Site>
{
}
