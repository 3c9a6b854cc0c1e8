/*
 * Declares a link row between a target and a campaign, and its collection type.
 */
namespace TorroZo.Common.Marketing
{
    [RestmeDbCollection("Targets_Campaigns")]
    public class TargetCampaignAssociation : TorroZo.BaseEntity
    {
        [TorroZo.DbColumn]        
        public long TargetId { get; set; }
        [TorroZo.DbColumn]
        public long CampaignId { get; set; }
        /// <summary>
        /// Unlike the contact, customer and lead association classes, this class marks CreatedOnUtc
        /// as DbColumn.
        /// </summary>
        [TorroZo.DbColumn]
        public DateTime CreatedOnUtc { get; set; }
    }
    
    public class TargetCampaignAssociationCollection : TorroZo.BaseEntityCollection<TargetCampaignAssociation>
    {
    }

}
