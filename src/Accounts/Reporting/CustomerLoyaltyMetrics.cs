/*
 * Per-customer loyalty figures tagged with the collection "vw_Reports_Customer_LoyaltyMetrics".
 * The class does not derive from BaseEntity, so CustomerId is its only key.
 */
using TorroZo.Common.Restme;

namespace TorroZo.Common.Accounts.Reporting
{
    [RestmeDbCollection("vw_Reports_Customer_LoyaltyMetrics")]
    public class CustomerLoyaltyMetrics
    {
        [DbColumn] public long CustomerId { get; set; }
        [DbColumn] public string CustomerName { get; set; }
        [DbColumn] public decimal CustomerTenure { get; set; }
        /// <summary>
        /// An array of long values and not a single id.
        /// </summary>
        [DbColumn] public long[] ProductCategoryAffinity { get; set; }
        [DbColumn] public decimal SupportTicketTotalCount { get; set; }
        [DbColumn] public string SupportTicketMostRecentSubject { get; set; }
        [DbColumn] public DateTime SupportTicketMostRecentOnUtc { get; set; }
        [DbColumn] public decimal MarketingEngagementScore { get; set; }
    }
}
