/*
 * Per-customer lifetime value, average order value, purchase frequency and days since last order,
 * all as decimals. The class does not derive from BaseEntity and is keyed only by CustomerId.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts.Reporting
{
    [RestmeDbCollection("vw_Reports_Customer_CustomerValueMetrics")]
    public class CustomerValueMetrics
    {
        [DbColumn] public long CustomerId { get; set; }
        [DbColumn] public string CustomerName { get; set; }
        [DbColumn] public decimal LifetimeValue { get; set; }
        [DbColumn] public decimal AverageOrderValue { get; set; }
        [DbColumn] public decimal PurchaseFrequency { get; set; }
        [DbColumn] public decimal DaysSinceLastOrder { get; set; }
    }
}
