
/*
 * Filters for tier price lookups by product, variant, purposes, customer, group, channel and
 * ordering quantity.
 */
namespace TorroZo.Common.Products;

public class TierPriceQuery : BaseQuery
{
    public long? ProductId { get; set; }
    public long? ProductVariantId { get; set; }
    /// <summary>
    /// The only filter here not declared nullable. It has no initialiser, so it starts null.
    /// </summary>
    public PricePurpose[] PricePurposes { get; set; }
    public long? CustomerGroupId { get; set; }
    public long? CustomerId { get; set; }

    public long? PriceGroupId { get; set; }

    public long? SalesChannelId { get; set; }
    public int? OrderingQuantity { get; set; }
}
