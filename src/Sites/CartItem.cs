/*
 * One line of a cart, stored in site_cart_items. It records who owns the line (cart type, user,
 * cookie, account, site) and which product and variant is held, at what quantity. It also holds
 * flat copies of the product's names, SKUs, picture location, measure units, current and previous
 * prices with their currencies, tax, promotion, review and shipping-group values. Every property
 * except AttributeValues carries DbColumn; AttributeValues is computed from JsonAttributeValues.
 */
using TorroZo.Common.Entities;

namespace TorroZo.Common.Sites;

[RestmeDbCollection("site_cart_items")]
public class CartItem : BaseEntity
{
    [DbColumn] public CartType CartType { get; set; }

    [DbColumn] public long UserId { get; set; }

    [DbColumn] public Guid CookieId { get; set; }

    [DbColumn] public long AccountId { get; set; }

    [DbColumn] public long SiteId { get; set; }

    [DbColumn] public long ProductId { get; set; }

    [DbColumn] public int Quantity { get; set; }

    [DbColumn] public long QuantityMeasureUnitId { get; set; }

    [DbColumn] public DateTime AddedOnUtc { get; set; }

    [DbColumn] public long ProductVariantId { get; set; }

    [DbColumn] public required string JsonAttributeValues { get; set; }

    [DbColumn] public required string CartFingerprint { get; set; }

    [DbColumn] public long PriceGroupId { get; set; }

    /// <summary>
    /// Parsed from JsonAttributeValues on every read, so each call returns a new collection and
    /// editing it does not change the stored JSON; assign JsonAttributeValues to change the values.
    /// </summary>
    public EntityFieldValueCollection? AttributeValues => JsonAttributeValues?.JsonDeserialize<EntityFieldValueCollection>();

    [DbColumn] public required string Name { get; set; }

    [DbColumn] public required string ProductName { get; set; }

    [DbColumn] public long PictureFileItemId { get; set; }

    [DbColumn] public required string PictureDirectAccessDomain { get; set; }

    [DbColumn] public required string PictureDirectAccessPath { get; set; }

    [DbColumn] public required string QuantityMeasureUnitName { get; set; }

    [DbColumn] public required string QuantityMeasureUnitPluralName { get; set; }

    [DbColumn] public decimal QuantityMeasureUnitVolumeToBaseUnit { get; set; }

    [DbColumn] public required string PermalinkDomainExpression { get; set; }

    [DbColumn] public required string PermalinkUrlExpression { get; set; }

    [DbColumn] public required string Sku { get; set; }

    [DbColumn] public required string DefaultVariantSku { get; set; }

    [DbColumn] public required string ProductVariantSku { get; set; }

    [DbColumn] public required string ProductVariantName { get; set; }

    /// <summary>
    /// The current price has its own currency id, display text, three-letter code and exchange rate
    /// to the base currency, all stored next to it.
    /// </summary>
    [DbColumn] public decimal UnitPrice { get; set; }

    [DbColumn] public long UnitPriceCurrencyId { get; set; }

    [DbColumn] public decimal UnitPriceCurrencyExchangeRateToBaseCurrency { get; set; }

    [DbColumn] public required string UnitPriceCurrencyDisplay { get; set; }

    [DbColumn] public required string UnitPriceCurrencyThreeLetterCode { get; set; }

    /// <summary>
    /// These order-quantity limits are long, while Quantity is int.
    /// </summary>
    [DbColumn] public long UnitPriceMinimumOrderQuantity { get; set; }

    [DbColumn] public long UnitPriceMaximumOrderQuantity { get; set; }

    [DbColumn] public decimal DefaultTaxRate { get; set; }

    [DbColumn] public long TaxCategoryId { get; set; }

    [DbColumn] public long StockMeasureUnitId { get; set; }

    [DbColumn] public required string StockMeasureUnitName { get; set; }

    [DbColumn] public required string StockMeasureUnitPluralName { get; set; }

    [DbColumn] public decimal StockMeasureUnitVolumeToBaseUnit { get; set; }

    [DbColumn] public long BaseMeasureUnitId { get; set; }

    [DbColumn] public required string BaseMeasureUnitName { get; set; }

    [DbColumn] public required string BaseMeasureUnitPluralName { get; set; }

    /// <summary>
    /// The previous price has its own currency, exchange-rate and measure-unit columns, so it can
    /// differ in both currency and unit from UnitPrice.
    /// </summary>
    [DbColumn] public decimal PreviousUnitPrice { get; set; }

    [DbColumn] public long PreviousUnitPriceCurrencyId { get; set; }

    [DbColumn] public required string PreviousUnitPriceCurrencyDisplay { get; set; }

    [DbColumn] public required string PreviousUnitPriceCurrencyThreeLetterCode { get; set; }

    [DbColumn] public decimal PreviousUnitPriceCurrencyExchangeRateToBaseCurrency { get; set; }

    [DbColumn] public long PreviousUnitPriceMeasureUnitId { get; set; }

    [DbColumn] public required string PreviousUnitPriceMeasureUnitName { get; set; }

    [DbColumn] public decimal PreviousUnitPriceMeasureUnitVolumeToBaseUnit { get; set; }

    [DbColumn] public int ActivePromotions { get; set; }

    [DbColumn] public decimal ReviewStars { get; set; }

    [DbColumn] public int ReviewTotal { get; set; }

    [DbColumn] public long ShippingRateGroupId { get; set; }

    [DbColumn] public required string UseVariantNameAsProductName { get; set; }
}
