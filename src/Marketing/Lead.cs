/*
 * Declares a lead as a Target subtype with its own collection and workflow entity names, adding
 * lead source, opportunity and website fields. It also declares its collection type and a query
 * with owner, source, date, campaign, assignee and contact filters.
 */
using TorroZo.Common.Workflows;

using TorroZo.Restme;

namespace TorroZo.Common.Marketing
{
    
    [RestmeDbCollection("Leads")]
    [WorkflowEntity("Lead")]
    public class Lead : Target
    {
        [DbColumn] public long LeadSourceId { get; set; }
        [DbColumn] public required string LeadSourceDescription { get; set; }
        [DbColumn] public required string OpportunityName { get; set; }
        [DbColumn] public decimal OpportunityAmount { get; set; }
        [DbColumn] public long OpportunityCurrencyId { get; set; }
        [DbColumn] public required string Website { get; set; }
	    [DbColumn] public required string LeadSourceName { get; set; }
	}

    public class LeadCollection : BaseEntityCollection<Lead>
    {
    }
    
    public class LeadQuery : BaseQuery
    {
        public long OwnerAccountId { get; set; }
        public long LeadSourceId { get; set; }
        
        public DateTime? CreatedOnUtcFrom { get; set; }
        public DateTime? CreatedOnUtcTo { get; set; }

        public long PrimaryAddressId { get; set; }
        
        public long CampaignId { get; set; }
        public long AssignedToUserId { get; set; }
        public DateTime? BirthDateFrom { get; set; }
        public DateTime? BirthDateTo { get; set; }
        public bool? DoNotCall { get; set; }
        public bool? DoNotEmail { get; set; }
        /// <summary>
        /// These are required, so every LeadQuery initializer must set Email and PhoneNumber, even
        /// to empty strings, unlike the nullable filters above.
        /// </summary>
        public required string Email { get; set; }
        public required string PhoneNumber { get; set; }
    }
}
