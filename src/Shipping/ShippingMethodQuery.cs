/*
 * Filter for shipping methods; each criterion is nullable, so an unset value stays distinct from
 * an id of zero.
 */
using TorroZo.Common.Entities;

namespace TorroZo.Common.Shipping;

public class ShippingMethodQuery : BaseQuery
{
    public long? AccountId { get; set; }

    public long? SalesChannelId { get; set; }

    public long? SiteId { get; set; }

    public long? CountryId { get; set; }

    public long? LocationId { get; set; }

    public string? ShippingPostcode { get; set; }
}
