/*
 * Merchant-level retention, churn, promoter and satisfaction scores as four decimals, with no id
 * and no BaseEntity base.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts.Reporting
{
    [RestmeDbCollection("vw_Reports_Merchant_CustomerLoyaltyMetrics")]
    public class MerchantCustomerLoyaltyMetrics
    {
        [DbColumn] public decimal CustomerRetentionRate { get; set; }
        [DbColumn] public decimal ChurnRate { get; set; }
        [DbColumn] public decimal NetPromotionScore { get; set; }
        [DbColumn] public decimal CustomerSatisfactionScore { get; set; }
    }
}
