/*
 * Maps rows of the tier_price_history collection. Each row points to a tier price through
 * TierPriceId and records its quantity bounds, unit price, currency, tier price group and measure
 * unit. It is stamped with LoggedOnUtc and classified by PriceChangeType.
 */
using TorroZo.Restme;

namespace TorroZo.Common.Products;

[RestmeDbCollection("tier_price_history")]
public class TierPriceHistory : BaseEntity
{
    [DbColumn]
    public long TierPriceId { get; set; }

    [DbColumn]
    public long MinimumOrderQuantity { get; set; }
    [DbColumn]
    public long MaximumOrderQuantity { get; set; }
    /// <summary>
    /// Price
    /// </summary>
    [DbColumn]
    public decimal UnitPrice { get; set; }

    [DbColumn]
    public DateTime LoggedOnUtc { get; set; }

    /// <summary>
    /// Kind of price change this row records, drawn from TierPriceChangeType.
    /// </summary>
    [DbColumn]
    public TierPriceChangeType PriceChangeType { get; set; }
    /// <summary>
    /// Currency
    /// </summary>
    [DbColumn]
    public long CurrencyId { get; set; }
    /// <summary>
    /// TierPriceGroup
    /// </summary>
    [DbColumn]
    public long TierPriceGroupId { get;  set; }
    /// <summary>
    /// MeasureUnit
    /// </summary>
    [DbColumn]
    public long MeasureUnitId { get; set; }


}

public class TierPriceHistoryCollection : BaseEntityCollection<TierPriceHistory>
{
}
