/*
 * Describes one marketing campaign as a stored entity. It holds budgeted and actual cost, currency
 * and type, the owning account, the creating and managing users, start and end times, expected
 * response rate and revenue, and counters of opportunities and conversions. Every property carries
 * [DbColumn]. The class is tied to the Campaigns collection and also marked as the workflow entity
 * "Campaign".
 */
using TorroZo.Common.Workflows;

namespace TorroZo.Common.Marketing
{
    [RestmeDbCollection("Campaigns")]
    [WorkflowEntity("Campaign")]
    public class Campaign:BaseEntity
    {
        [DbColumn]
        public decimal BudgetedCost { get; set; }
        [DbColumn]
        public decimal ActualCost { get; set; }
        [DbColumn]
        public long CampaignCurrencyId { get; set; }
        [DbColumn]
        public long CampaignTypeId { get; set; }
        /// <summary>
        /// Name, Description, CampaignType and CurrencyCode are required members, so any object
        /// initializer creating a Campaign must set all four or it won't compile.
        /// </summary>
        [DbColumn]
        public required string Name { get; set; }
        [DbColumn]
        public long AccountId { get; set; }
        [DbColumn]
        public long CreatedByUserId { get; set; }
        [DbColumn]
        public long ManagerUserId { get; set; }
        [DbColumn]
        public required string Description { get; set; }
        [DbColumn]
        public DateTime StartedOnUtc { get; set; }
        [DbColumn]
        public DateTime EndedOnUtc { get; set; }
        [DbColumn]
        public decimal ExpectedResponseRate { get; set; }
        [DbColumn]
        public decimal ExpectedRevenue { get; set; }
        [DbColumn]
        public int OpportunitiesCount { get; set; }
        [DbColumn]
        public int WonOpportunitiesCount { get; set; }
        [DbColumn]
        public int ConvertedContactsCount { get; set; }
        [DbColumn]
        public int ConvertedCustomersCount { get; set; }
        [DbColumn]
        public int ConvertedLeadsCount { get; set; }
        /// <summary>
        /// The type and currency are kept twice, as ids and as text, and nothing here keeps them in
        /// step, so code that changes one must also set the other.
        /// </summary>
        [DbColumn]
        public required string CampaignType { get; set; }
        [DbColumn]
        public required string CurrencyCode { get; set; }
    }
}
