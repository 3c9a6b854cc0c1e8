/*
 * Links a shipping method to a site with an exclusion flag, storing the site's name and default
 * domain next to its id; nothing here keeps those copies in step with the site itself. The query
 * selects by method.
 */
using TorroZo.Common.Entities;

namespace TorroZo.Common.Shipping;

[RestmeDbCollection("ShippingMethods_Sites")]
public class ShippingMethodSite : BaseEntity
{
    [DbColumn]
    public long ShippingMethodId { get; set; }
    
    [DbColumn]
    public long SiteId { get; set; }
    
    [DbColumn]
    public bool IsExclusion { get; set; }
    
    [DbColumn] 
    public required string SiteName { get; set; }
    
    [DbColumn]
    public required string SiteDefaultDomainName { get; set; }
}

public class ShippingMethodSiteCollection : BaseEntityCollection<ShippingMethodSite>
{
}

public class ShippingMethodSiteQuery : BaseQuery
{
    public long ShippingMethodId { get; set; }
}
