/*
 * Declares a link row between a contact and a campaign, and its collection type.
 */
namespace TorroZo.Common.Marketing
{
    [RestmeDbCollection("Contacts_Campaigns")]
    public class ContactCampaignAssociation : TorroZo.BaseEntity
    {
        [TorroZo.DbColumn]
        public long ContactId { get; set; }
        [TorroZo.DbColumn]
        public long CampaignId { get; set; }
        
        /// <summary>
        /// Not marked DbColumn, unlike the two ids, whereas TargetCampaignAssociation does mark its
        /// CreatedOnUtc.
        /// </summary>
        public DateTime CreatedOnUtc { get; set; }
    }
    
    public class ContactCampaignAssociationCollection : TorroZo.BaseEntityCollection<ContactCampaignAssociation>
    {
    }
    
}
