namespace TorroZo.Common.Marketing
{
    /// <summary>
    /// Join row linking one target to one campaign in the Targets_Campaigns table.
    /// </summary>
    [TorroZo.Restme.Data.RestmeDbCollection("Targets_Campaigns")]
    public class TargetCampaignAssociation : TorroZo.Restme.Data.BaseEntity
    {
        [TorroZo.Restme.Data.DbColumn]        
        public long TargetId { get; set; }
        [TorroZo.Restme.Data.DbColumn]
        public long CampaignId { get; set; }
        /// <summary>
        /// Unlike the contact, customer and lead join rows, this timestamp is a mapped column.
        /// </summary>
        [TorroZo.Restme.Data.DbColumn]
        public DateTime CreatedOnUtc { get; set; }
    }
    
    public class TargetCampaignAssociationCollection : TorroZo.Restme.Data.BaseEntityCollection<TargetCampaignAssociation>
    {
    }

}
