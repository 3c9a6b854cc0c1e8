using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts.Reporting
{
    /// <summary>
    /// Maps to the same view name as the two other merchant loyalty classes.
    /// </summary>
    [RestmeDbCollection("vw_Reports_Merchant_CustomerLoyaltyMetrics")]
    public class MerchantCustomerSupportMetrics
    {
        [DbColumn] public decimal AverageResolutionTime { get; set; }
        [DbColumn] public decimal FirstResponseTime { get; set; }
        [DbColumn] public decimal CustomerEffortScore { get; set; }
    }
}
