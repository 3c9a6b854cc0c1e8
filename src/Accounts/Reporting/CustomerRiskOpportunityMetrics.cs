/*
 * Per-customer churn risk and cost-to-serve figures as decimals, plus opportunity lists. The class
 * does not derive from BaseEntity.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts.Reporting
{
    [RestmeDbCollection("vw_Reports_Customer_RiskOpportunityMetrics")]
    public class CustomerRiskOpportunityMetrics
    {
        [DbColumn] public long CustomerId { get; set; }
        [DbColumn] public string CustomerName { get; set; }
        [DbColumn] public decimal ChurnRiskScore { get; set; }
        [DbColumn] public decimal CostToServe { get; set; }
        /// <summary>
        /// Both opportunity properties hold arrays of long values.
        /// </summary>
        [DbColumn] public long[] ProductOpportunities { get; set; }
        [DbColumn] public long[] ProductCategoryOpportunities { get; set; }
    }
}
