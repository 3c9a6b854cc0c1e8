/*
 * Describes where a shipping rate applies: paired include and exclude lists by country, site and
 * address location id, country codes and site names held as single strings, and full address
 * location objects. Every member is required, and nothing here checks that an id appears in only
 * one of a pair of lists.
 */
using System.Collections.Generic;
using TorroZo.Common.Addresses;

namespace TorroZo.Common.Shipping;

public class ShippingRateCriteria
{
    public required List<long> LimitedToCountryIds { get; set; }
    public required List<long> ExcludeCountryIds { get; set; }
    public required List<long> LimitedToSiteIds { get; set; }
    public required List<long> ExcludeSiteIds { get; set; }
    public required List<long> LimitedToAddressLocationIds { get; set; }
    public required List<long> ExcludeAddressLocationIds { get; set; }
    public required string LimitedToCountryCodes { get; set; }
    public required string ExcludeCountryCodes { get; set; }
    public required string LimitedToSiteNames { get; set; }
    public required List<AddressLocation> LimitedToAddressLocations { get; set; }
    public required List<AddressLocation> ExcludeAddressLocations { get; set; }

}
