/*
 * Declares a link row between a lead and a campaign, and its collection type.
 */
namespace TorroZo.Common.Marketing
{
    [RestmeDbCollection("Leads_Campaigns")]
    public class LeadCampaignAssociation : TorroZo.BaseEntity
    {
        [TorroZo.DbColumn]
        public long LeadId { get; set; }
        [TorroZo.DbColumn]
        public long CampaignId { get; set; }
        
        /// <summary>
        /// Not marked DbColumn, unlike the two ids, whereas TargetCampaignAssociation does mark its
        /// CreatedOnUtc.
        /// </summary>
        public DateTime CreatedOnUtc { get; set; }
    }
    
    public class LeadCampaignAssociationCollection : TorroZo.BaseEntityCollection<LeadCampaignAssociation>
    {
    }
    
}
