/*
 * Links a shipping method to an address location, with an exclusion flag and a copy of the
 * location name kept next to its id; the query selects links for one shipping method.
 */
using TorroZo.Common.Entities;

namespace TorroZo.Common.Shipping;

[RestmeDbCollection("ShippingMethods_AddressLocations")]
public class ShippingMethodLocation: BaseEntity
{
    [DbColumn]
    public long AddressLocationId { get; set; }
    
    [DbColumn]
    public long ShippingMethodId { get; set; }
    
    [DbColumn]
    public bool IsExclusion { get; set; }
    
    [DbColumn]
    public required string AddressLocationName { get; set; }
}

public class ShippingMethodLocationCollection : BaseEntityCollection<ShippingMethodLocation>
{
}

public class ShippingMethodLocationQuery : BaseQuery
{
    public long ShippingMethodId { get; set; }
}
