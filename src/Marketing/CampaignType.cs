namespace TorroZo.Common.Marketing
{
    /// <summary>
    /// Account-scoped list of campaign categories, stored in CampaignTypes.
    /// </summary>
    [TorroZo.Restme.Data.RestmeDbCollection("CampaignTypes")]
    public class CampaignType : TorroZo.Restme.Data.BaseEntity
    {
        [TorroZo.Restme.Data.DbColumn] public required string Name { get; set; }
        [TorroZo.Restme.Data.DbColumn] public long AccountId { get; set; }
    }

    public class CampaignTypeCollection : TorroZo.Restme.Data.BaseEntityCollection<CampaignType>
    {
    }

    /// <summary>
    /// Filter for campaign types by account and user role.
    /// </summary>
    public class CampaignTypeQuery : TorroZo.Restme.Data.BaseQuery 
    {
        public long AccountId { get; set; }
        public long UserRoleId { get; set; }
    }
}
