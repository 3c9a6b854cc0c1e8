using TorroZo.Restme;

namespace TorroZo.Common.Products;

/// <summary>
/// Groups tier prices under an account. The IsDefault group holds the basic prices.
/// </summary>
[RestmeDbCollection("tier_price_groups")]
public class TierPriceGroup: BaseEntity
{
    [DbColumn]
    public required string Name { get; set; }
    [DbColumn]
    public long AccountId { get; set; }
    /// <summary>
    /// Primarily to ensure a basic tier price is always set against for all the products that don't 
    /// have a tier price associated.
    /// </summary>
    [DbColumn]
    public bool IsDefault { get; set; }


}
public class TierPriceGroupCollection : BaseEntityCollection<TierPriceGroup>
{
}
