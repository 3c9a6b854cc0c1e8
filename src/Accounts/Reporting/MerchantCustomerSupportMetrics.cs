/*
 * Merchant-level resolution time, first response time and effort score as decimals, with no id or
 * BaseEntity base.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts.Reporting
{
    [RestmeDbCollection("vw_Reports_Merchant_CustomerSupportMetrics")]
    public class MerchantCustomerSupportMetrics
    {
        [DbColumn] public decimal AverageResolutionTime { get; set; }
        [DbColumn] public decimal FirstResponseTime { get; set; }
        [DbColumn] public decimal CustomerEffortScore { get; set; }
    }
}
