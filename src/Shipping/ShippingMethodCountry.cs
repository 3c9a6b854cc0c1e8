/*
 * Links a shipping method to a country. IsExclusion marks whether the country is left out rather
 * than included, and the country name and ISO code are stored next to its id. The query filters by
 * method, and the relation request carries many country ids under one shared exclusion flag.
 */
using TorroZo.Common.Entities;

namespace TorroZo.Common.Shipping;

[RestmeDbCollection("ShippingMethods_Countries")]
public class ShippingMethodCountry: BaseEntity
{
    [DbColumn]
    public long ShippingMethodId { get; set; }
    
    [DbColumn]
    public long CountryId { get; set; }
    
    [DbColumn]
    public bool IsExclusion { get; set; }
    
    [DbColumn]
    public required string CountryName { get; set; }
    
    [DbColumn]
    public required string CountryThreeLetterIsoCode { get; set; }
}

public class ShippingMethodCountryCollection : BaseEntityCollection<ShippingMethodCountry>
{
}

public class ShippingMethodCountryQuery : BaseQuery
{
    public long ShippingMethodId { get; set; }
}

public class ShippingMethodCountryRelationRequest
{
    public long ShippingMethodId { get; set; }

    public required long[] CountryIds { get; set; }

    public bool IsExclusion { get; set; }
}
