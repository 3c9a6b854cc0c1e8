/*
 * Describes a storefront site as a table row. Each stored property is tagged with its column type.
 * Related display values, such as the currency code and country name, sit beside their ids.
 * SiteSettings and ActiveThemeSettings are computed views over the JSON text in SiteSettingsJson
 * and ActiveThemeSettingsJson: each read deserializes the stored text, and each write serializes
 * the whole value back. GetSiteByFqdnIndexId builds a lookup key for finding a site by its domain
 * name.
 */
using TorroZo.Common.Entities;
using TorroZo.Common.Products;

namespace TorroZo.Common.Sites;

/// <summary>
/// The table attribute maps the class to the OSites table and gives "id desc" as the default
/// ordering clause for queries.
/// </summary>
[GenerateInterface]
[RestmeTable("OSites", DefaultOrderByClauseInQuery = "id desc")]
public class OSite : BaseEntity
{
    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string Name { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.GeneralDateTime)]
    public DateTime CreatedOnUtc { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long AccountId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long SalesChannelId { get; set; }


    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long SiteLogoFileItemId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long DefaultDomainNameId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Int)]
    public int DefaultNewProductDayPeriod { get; set; }


    [RestmeDbColumn(RestmeDbColumnType.Bit)]
    public bool MultiLanguageEnabled { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Bit)]
    public bool MultiCurrencyEnabled { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Bit)]
    public bool ProductReviewEnabled { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Bit)]
    public bool EcommerceEnabled { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Bit)]
    public bool CustomerAccountRegistrationEnabled { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long DefaultLanguageId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long DefaultCountryId { get; set; }

    /// <summary>
    /// Raw JSON text behind SiteSettings; when it is null, the SiteSettings getter returns null
    /// instead of an empty collection.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.Text)]
    public string SiteSettingsJson { get; set; }
    /// <summary>
    /// Raw JSON text behind ActiveThemeSettings; null gives a null ActiveThemeSettings.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.Text)]
    public string ActiveThemeSettingsJson { get; set; }


    /// <summary>
    /// The getter deserializes SiteSettingsJson on every read with no caching, so changing a
    /// collection returned by the getter leaves the stored JSON unchanged until that collection is
    /// assigned back through the setter.
    /// </summary>
    public EntityFieldValueCollection SiteSettings
    {
        get => SiteSettingsJson?.JsonDeserialize<EntityFieldValueCollection>();
        // Assigning null sets the JSON column to null rather than storing a serialized null.
        set => SiteSettingsJson = value != null
            ? value.JsonSerialize()
            : null;
    }

    public EntityFieldValueCollection ActiveThemeSettings
    {
        // Same round trip as SiteSettings, over ActiveThemeSettingsJson: edits to the returned
        // collection are kept only when it is assigned back.
        get => ActiveThemeSettingsJson?.JsonDeserialize<EntityFieldValueCollection>();
        set => ActiveThemeSettingsJson = value != null
            ? value.JsonSerialize()
            : null;
    }

    #region Complex Properties

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long DefaultCurrencyId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long DefaultShippingMethodId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long DefaultPaymentSolutionId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long ActiveThemeId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string ActiveThemeName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Long)]
    public long ActiveThemeTemplateId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string DefaultDomainName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string SiteLogoDirectAccessDomain { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string SiteLogoDirectAccessPath { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long DefaultPriceGroupId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string DefaultPriceGroupName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string DefaultCurrencyThreeLetterCode { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string DefaultCurrencyDisplay { get; set; }

    /// <summary>
    /// Decimal keeps the exchange rate exact in base ten, avoiding binary floating-point rounding
    /// of rates.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.Decimal)]
    public decimal DefaultCurrencyExchangeRateToBaseCurrency { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string DefaultCountryName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string DefaultCountryTwoLetterIsoCode { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.LongNonZero)]
    public long LoyaltyCurrencyId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string LoyaltyCurrencyDisplay { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.String)]
    public string LoyaltyCurrencyName { get; set; }

    /// <summary>
    /// From here to the end of the region, each property uses the Relationship column type instead
    /// of a scalar type, whether it is a bool, an enum, a decimal, a long or a string.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.Relationship)]
    public bool AccountStockControlEnabled { get; set; }

    /// <summary>
    /// If this is never set, it holds VatExclusive, the enum's zero value.
    /// </summary>
    [RestmeDbColumn(RestmeDbColumnType.Relationship)]
    public PriceVatCalculationType AccountPriceVatCalculationType { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Relationship)]
    public bool AccountEuTaxReverseChargeEnabled { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Relationship)]
    public decimal MinimumOrderItemValueBeforeTax { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Relationship)]
    public decimal MinimumOrderItemValueInclTax { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Relationship)]
    public decimal MinimumOrderTotalValue { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Relationship)]
    public string DefaultLanguageName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Relationship)]
    public string DefaultLanguageAlpha2 { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Relationship)]
    public long DefaultCustomerGroupId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Relationship)]
    public string DefaultCustomerGroupName { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Relationship)]
    public long DefaultInventoryLocationId { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.Relationship)]
    public string DefaultInventoryLocationName { get; set; }

    #endregion


    /// <summary>
    /// Builds the key by prefixing the input with "fqdn_", so "abc" gives "fqdn_abc". The input is
    /// used as given, so inputs that differ only in letter case give different keys. A null input
    /// interpolates as empty and gives "fqdn_".
    /// </summary>
    public static string GetSiteByFqdnIndexId(string fqdn)
    {
        return $"fqdn_{fqdn}";
    }
}
