/*
 * A stored shipping rate for one method: amount, tax rate, per-order bounds, currency details, and
 * two JSON strings for criteria and tiered pricing, which the two computed properties turn into
 * objects.
 */
using TorroZo.Common.Entities;

namespace TorroZo.Common.Shipping;

[RestmeDbCollection("ShippingRates")]
public class ShippingRate : BaseEntity
{
    [DbColumn]
    public decimal Rate { get; set; }

    [DbColumn]
    public decimal TaxRate { get; set; }

    [DbColumn]
    public required string JsonSerializedRateCriteria { get; set; }

    [DbColumn]
    public decimal MinRateTotalPerOrder { get; set; }

    [DbColumn]
    public decimal MaxRateTotalPerOrder { get; set; }

    [DbColumn]
    public required string Description { get; set; }
    
    [DbColumn]
    public required string TieredShippingRateSettingsInJson { get; set; }


    [DbColumn]
    public long ShippingMethodId { get; set; }

    [DbColumn]
    public long RateCurrencyId { get; set; }

    [DbColumn]
    public long RateGroupId { get; set; }

    [DbColumn]
    public required string RateGroupName { get; set; }

    [DbColumn]
    public required string RateCurrencyDisplay { get; set; }

    [DbColumn]
    public required string RateCurrencyThreeLetterCode { get; set; }

    [DbColumn]
    public decimal RateCurrencyExchangeRateToBase { get; set; }

    [DbColumn]
    public ShippingRateCalculationType RateCalculationType { get; set; }

    [DbColumn]
    public long AccountId { get; set; }
        
    
    /// <summary>
    /// Parses afresh on every read and keeps no result, so changes to the returned object never
    /// reach the JSON column; a null or empty string yields null without calling the deserializer.
    /// </summary>
    public ShippingRateCriteria? ShippingRateCriteria => JsonSerializedRateCriteria.IsNotNullOrEmpty()
        ? JsonSerializedRateCriteria.JsonDeserialize<ShippingRateCriteria>()
        : null;
    
    /// <summary>
    /// Only a null string short-circuits here; an empty string is still handed to the deserializer,
    /// and as above nothing parsed is cached or written back.
    /// </summary>
    public ShippingRateTieredPriceSetting? ShippingRateTieredPriceSetting => 
        TieredShippingRateSettingsInJson?.JsonDeserialize<ShippingRateTieredPriceSetting>();
}
