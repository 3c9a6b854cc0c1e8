/*
 * Defines a shipping method record, key builders for its lookup indexes, and the input that ties
 * methods to an account, site, country, location or sales channel. The static methods turn ids
 * into short prefixed strings, so each lookup dimension gets its own key space.
 */
using TorroZo.Common.Accounts;
using TorroZo.Common.Entities;
using TorroZo.Common.Directory;
using TorroZo.Common.Sales;
using TorroZo.Common.Sites;

namespace TorroZo.Common.Shipping;

[RestmeDbCollection("ShippingMethods")]
public class ShippingMethod : BaseEntity
{
    [DbColumn]
    public required string Name { get; set; }

    [DbColumn]
    public required string DisplayName { get; set; }

    [DbColumn]
    public int SortOrder { get; set; }

    [DbColumn]
    public long AccountId { get; set; }

    [DbColumn]
    public ShippingRateCalculationType RateCalculationType { get; set; }
    
    [DbColumn]
    public required string Description { get; set; }
}

public class ShippingMethodCollection : BaseEntityCollection<ShippingMethod>
{
    /// <summary>
    /// Keys by account: accountId 42 gives "acc_42". Changing a prefix makes new keys differ from
    /// any built before.
    /// </summary>
    public static string GetShippingMethodsByAccountIndex(long accountId)
    {
        return $"acc_{accountId}";
    }

    public static string GetShippingMethodsBySiteIndexId(long siteId)
    {
        return $"oes_{siteId}";
    }

    /// <summary>
    /// Unlike the other keys, this one leads with the account id, so country lookups are scoped per
    /// account: accountId 7 and countryId 44 give "7_ct_44".
    /// </summary>
    public static string GetShippingMethodsByCountryIndexId(long accountId, long countryId)
    {
        return $"{accountId}_ct_{countryId}";
    }

    public static string GetShippingMethodsBySalesChannelId(long salesChannelId)
    {
        return $"sc_{salesChannelId}";
    }
}

public class ShippingMethodAssociationData
{
    public long AccountId { get; set; }

    public long SiteId { get; set; }

    public long CountryId { get; set; }
    
    public long AddressLocationId { get; set; }
    
    public long SalesChannelId { get; set; }
    
    public bool IsExclusion { get; set; }
    
    public required string ShippingPostcode { get; set; }

    public required ShippingMethod[] ShippingMethods { get; set; }

    public required EntityStatus[] Statuses { get; set; }

    public bool SkipCache { get; set; } = false;
}
