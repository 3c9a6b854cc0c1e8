/*
 * Merchant-level lifetime value, average order value and revenue per visitor as decimals, with no
 * id.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts.Reporting
{
    [RestmeDbCollection("vw_Reports_Merchant_CustomerValueMetrics")]
    public class MerchantCustomerValueMetrics
    {
        [DbColumn] public decimal CustomerLifetimeValue { get; set; }
        [DbColumn] public decimal AverageOrderValue { get; set; }
        [DbColumn] public decimal RevenuePerVisitor { get; set; }
    }
}
