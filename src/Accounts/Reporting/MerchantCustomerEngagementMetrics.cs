/*
 * Merchant-level conversion, cart abandonment and bounce rates as decimals, with no id or
 * BaseEntity base.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts.Reporting
{
    [RestmeDbCollection("vw_Reports_Merchant_CustomerEngagementMetrics")]
    public class MerchantCustomerEngagementMetrics
    {
        [DbColumn] public decimal ConversionRate { get; set; }
        [DbColumn] public decimal ShoppingCartAbandonmentRate { get; set; }
        [DbColumn] public decimal BounceRate { get; set; }
    }
}
