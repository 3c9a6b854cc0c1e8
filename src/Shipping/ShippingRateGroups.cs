using System.Linq;

namespace TorroZo.Common.Shipping;

/// <summary>
/// Read from the vw_ShippingRateGroups view, so the columns here follow that view.
/// </summary>
[RestmeDbCollection("vw_ShippingRateGroups")]
public class ShippingRateGroup : BaseEntity
{
    [DbColumn]
    public required string Name { get; set; }
    
    [DbColumn]
    public long AccountId { get; set; }
    
    [DbColumn]
    public required string Description { get; set; }
    
    /// <summary>
    /// As each source account may have more than one channel associated and each may have their own packages when creating shipment.
    /// These configured packages/boxes in one channel may have their own volumes, which may be varied from the default product volume.
    /// This default volume will be used in total volume for determining the shipping rate.  Unit volume
    /// For example product volume is 0.50m3,  channel X has a box that has volume of 0.45m3 for the same product. it will
    /// be then shortged in total volume by 0.05m3 (0.50 - 0.45)
    /// </summary>
    [DbColumn]
    public decimal RateCalculationBaseVolume { get; set; }
    
    /// <summary>
    /// Marks the group used when no other group is chosen for an account.
    /// </summary>
    [DbColumn]
    public bool IsDefault { get; set; }
    
    /// <summary>
    /// Sets how quantities are rounded before a rate is calculated.
    /// </summary>
    [DbColumn]
    public ShippingRateCalculationRounding QuantityRounding { get; set; }
}

public class ShippingRateGroupCollection : BaseEntityCollection<ShippingRateGroup>
{
    
}
