/*
 * Declares a link row between a customer and a campaign, and its collection type.
 */
namespace TorroZo.Common.Marketing
{
    [RestmeDbCollection("Customers_Campaigns")]
    public class CustomerCampaignAssociation : TorroZo.BaseEntity
    {
        [TorroZo.DbColumn]
        public long CustomerId { get; set; }
        [TorroZo.DbColumn]
        public long CampaignId { get; set; } 
        
        /// <summary>
        /// Not marked DbColumn, unlike the two ids, whereas TargetCampaignAssociation does mark its
        /// CreatedOnUtc.
        /// </summary>
        public DateTime CreatedOnUtc { get; set; }

    }
    
    public class CustomerCampaignAssociationCollection : TorroZo.BaseEntityCollection<CustomerCampaignAssociation>
    {
    }

}
