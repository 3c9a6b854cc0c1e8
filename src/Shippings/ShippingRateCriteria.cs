/*
 * Holds paired limit-to and exclude id lists for countries, sites and address locations. No list
 * is initialized, so each stays null unless it is set.
 */
using System.Collections.Generic;

namespace TorroZo.Common.Shippings;

public class ShippingRateCriteria
{
  public List<long> LimitedToCountryIds { get; set; }
  public List<long> ExcludeCountryIds { get; set; }
  public List<long> LimitedToSiteIds { get; set; }
  public List<long> ExcludeSiteIds { get; set; }
  public List<long> LimitedToAddressLocationIds { get; set; }
  public List<long> ExcludeAddressLocationIds { get; set; }

}
