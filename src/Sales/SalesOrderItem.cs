using Newtonsoft.Json;
using TorroZo.Common.Entities;

namespace TorroZo.Common.Sales;

/// <summary>
/// Represents a single line item (SKU instance) within a sales order.
/// Child entity of the [[SalesOrder]] aggregate.
///
/// ## Position in the aggregate
///
/// ```
/// SalesOrder (1) ──> SalesOrderItem[] (N)
///                          │
///                 (optional reference)
///                          ▼
///              TierPrice / ProductVariant
/// ```
///
/// Each item captures a product (and optional variant) along with the measure unit
/// at the time of sale. The unit-of-measure fields enable stock-unit conversion: e.g.
/// "2 pallets" may be stored as Quantity=2, MeasureUnitName="pallet",
/// MeasureVolumeInBaseUnit=20.
///
/// ## Product attribute snapshot
///
/// Product attributes are captured as JSON and stored in <see cref="JsonProductAttributeValues"/>.
/// The media path fields provide a direct-access URL for the product default image without
/// requiring a separate media join in reporting.
///
/// ## Financial responsibility
///
/// Each item stores pre-tax and tax amounts for the unit price and subtotal so that
/// accounting and reporting can reconstruct totals without re-deriving tax from rates.
/// </summary>
[RestmeDbCollection("sales_order_items")]
public class SalesOrderItem : BaseEntity
{
    /// <summary> The [[SalesOrder]] this line item belongs to. </summary>
    [DbColumn] public long OrderId { get; set; }

    /// <summary> ID of the base product at the time of sale. </summary>
    [DbColumn] public long ProductId { get; set; }

    /// <summary> ID of the specific product variant, if one was selected. Zero for non-variant products. </summary>
    [DbColumn] public long ProductVariantId { get; set; }

    /// <summary> ID of the tier price record that matched the line. </summary>
    [DbColumn] public long TierPriceId { get; set; }

    /// <summary> Display name of the product at the time of sale. </summary>
    [DbColumn] public required string ItemName { get; set; }
    /// <summary> Number of units ordered. </summary>
    [DbColumn] public decimal Quantity { get; set; }

    /// <summary> Display name of the measure unit (e.g. "crate", "pallet", "each"). </summary>
    [DbColumn] public required string MeasureUnitName { get; set; }

    /// <summary> ID of the selected measure unit. </summary>
    [DbColumn] public long MeasureUnitId { get; set; }
    /// <summary> ID of the product's base measure unit. </summary>
    [DbColumn] public long BaseMeasureUnitId { get; set; }
    /// <summary> Volume of one unit expressed in the product's base unit. </summary>
    [DbColumn] public decimal MeasureVolumeInBaseUnit { get; set; }


    /// <summary> Unit price before tax. </summary>
    [DbColumn] public decimal UnitPriceExclTax { get; set; }
    /// <summary> Tax portion of the unit price. </summary>
    [DbColumn] public decimal UnitPriceTax { get; set; }

    /// <summary> Total line amount before tax. </summary>
    [DbColumn] public decimal SubtotalExclTax { get; set; }
    /// <summary> Tax amount on this line. </summary>
    [DbColumn] public decimal SubtotalTax { get; set; }
    /// <summary> Discount amount applied at the item level. </summary>
    [DbColumn] public decimal Discount { get; set; }
    /// <summary> Effective tax rate applied to this line. </summary>
    [DbColumn] public decimal TaxRate { get; set; }

    /// <summary>
    /// JSON-serialised snapshot of product attribute values at the time of sale.
    /// </summary>
    [DbColumn] public required string JsonProductAttributeValues { get; set; }

    /// <summary> Product description captured at order time. </summary>
    [DbColumn] public required string Description { get; set; }

    /// <summary> Scheme + host used to build a direct-access URL for the product default image. </summary>
    [DbColumn] public required string DefaultPictureDirectAccessDomain { get; set; }

    /// <summary> Relative path (without domain) for the product default image. Combined with domain for final URL. </summary>
    [DbColumn] public required string DefaultPictureDirectAccessPath { get; set; }

    /// <summary> File item ID of the product default image. </summary>
    [DbColumn] public long DefaultPictureFileItemId { get; set; }

    /// <summary> Denormalised variant name for display without joining the variant record. </summary>
    [DbColumn] public required string ProductVariantName { get; set; }

    /// <summary> SKU code of the base product. </summary>
    [DbColumn] public required string ProductSku { get; set; }
    /// <summary> SKU code of the variant. Populated only when a variant is selected. </summary>
    [DbColumn] public required string ProductVariantSku { get; set; }

    /// <summary> ID of the shipping rate group associated with this item, if any. </summary>
    [DbColumn] public long ShippingRateGroupId { get; set; }


    /// <summary>
    /// Typed product attribute values of this line.
    /// </summary>
    public required EntityFieldValueCollection ProductAttributeValues { get; set; }
}
