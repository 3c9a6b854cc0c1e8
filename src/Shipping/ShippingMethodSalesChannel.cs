/*
 * Links a shipping method to a sales channel with an include-or-exclude flag; unlike the site and
 * country links, it stores no display name. The query selects by method.
 */
using TorroZo.Common.Entities;

namespace TorroZo.Common.Shipping;

[RestmeDbCollection("ShippingMethods_SalesChannels")]
public class ShippingMethodSalesChannel: BaseEntity
{
    [DbColumn]
    public long ShippingMethodId { get; set; }
    
    [DbColumn]
    public long SalesChannelId { get; set; }
    
    [DbColumn]
    public bool IsExclusion { get; set; }
}

public class ShippingMethodSalesChannelCollection : BaseEntityCollection<ShippingMethodSalesChannel>
{
}

public class ShippingMethodSalesChannelQuery : BaseQuery
{
    public long ShippingMethodId { get; set; }
}
