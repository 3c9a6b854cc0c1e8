/*
 * Defines filter parameters for searching campaigns, and the result of associating contacts,
 * customers, leads and targets with a campaign. The query extends BaseQuery with cost, rate and
 * revenue ranges, date ranges and id filters. The result splits ids into succeeded and failed
 * arrays for each kind.
 */
using TorroZo.Restme;

namespace TorroZo.Common.Marketing
{
    public class CampaignQuery : BaseQuery
    {
        /// <summary>
        /// Range pairs are plain decimals, so an unset bound reads as 0 and cannot be told apart
        /// from a deliberate 0.
        /// </summary>
        public decimal BudgetedCostFrom { get; set; }
        public decimal BudgetedCostTo { get; set; }
	    
        public long CampaignCurrencyId { get; set; }
        public long CampaignTypeId { get; set; }
		
        public long AccountId{ get; set; }

        public long CreatedByUserId { get; set; }
        public long ManagedByUserId { get; set; }

        /// <summary>
        /// Date bounds are nullable, so an unset bound is null, unlike the decimal and id filters.
        /// </summary>
        public DateTime? StartedOnUtcFrom { get; set; }
	    public DateTime? StartedOnUtcTo { get; set; }
	    public DateTime? EndedOnUtcFrom{ get; set; }
	    public DateTime? EndedOnUtcTo { get; set; }
        public decimal ExpectedResponseRateFrom { get; set; }
        public decimal ExpectedResponseRateTo { get; set; }
        public decimal ExpectedRevenueFrom { get; set; }
        public decimal ExpectedRevenueTo { get; set; }
        public long AssociatedContactId { get; set; }
        public long AssociatedLeadId { get; set; }
        public long AssociatedTargetId { get; set; }
        public long AssociatedCustomerId { get; set; }
    }

    public class CampaignAssociationResult
    {
        public long CampaignId { get; set; }
        public required long[] SucceededContactIds { get; set; }
        public required long[] FailedContactIds { get; set; }
        public required long[] SucceededCustomerIds { get; set; }
        public required long[] FailedCustomerIds { get; set; }
        public required long[] SucceededLeadIds { get; set; }
        public required long[] FailedLeadIds { get; set; }
        public required long[] SucceededTargetIds { get; set; }
        public required long[] FailedTargetIds { get; set; }
        public bool ExecutionCancelled { get; set; }
    }
}
