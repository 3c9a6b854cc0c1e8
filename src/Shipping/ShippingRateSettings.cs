/*
 * Tiered shipping pricing: a required list of tiers, where each tier pairs a rate with a minimum
 * quantity.
 */
using System.Collections.Generic;

namespace TorroZo.Common.Shipping;

public class ShippingRateTieredPriceSetting
{
    public required List<ShippingRatePriceTier> RateTiers { get; set; }
}

public class ShippingRatePriceTier
{
    public decimal Rate { get; set; }
    public decimal MinimumQuantity { get; set; }
}
