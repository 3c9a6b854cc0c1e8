/*
 * Declares a campaign type named per account, its collection type, and a query that adds account
 * and user-role filters to BaseQuery.
 */
namespace TorroZo.Common.Marketing
{
    [RestmeDbCollection("CampaignTypes")]
    public class CampaignType : TorroZo.BaseEntity
    {
        [TorroZo.DbColumn] public required string Name { get; set; }
        [TorroZo.DbColumn] public long AccountId { get; set; }
    }

    public class CampaignTypeCollection : TorroZo.BaseEntityCollection<CampaignType>
    {
    }

    public class CampaignTypeQuery : BaseQuery 
    {
        public long AccountId { get; set; }
        public long UserRoleId { get; set; }
    }
}
