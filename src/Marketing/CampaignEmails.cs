/*
 * Declares a campaign email entity and its collection type. It holds the subject, HTML and text
 * bodies, sender, reply-to and BCC addresses, UTM tags, and read and sent totals.
 */
namespace TorroZo.Common.Marketing
{
    [RestmeDbCollection("Campaigns_Emails")]
    public class CampaignEmail : TorroZo.BaseEntity
    {
        [TorroZo.DbColumn] public required string Name { get; set; }
        [TorroZo.DbColumn] public long CampaignId { get; set; }
        /// <summary>
        /// References another email record by id. If it is never assigned, it holds 0, the default
        /// for long.
        /// </summary>
        [TorroZo.DbColumn] public long ParentEmailId { get; set; }
        [TorroZo.DbColumn] public required string Subject { get; set; }
        [TorroZo.DbColumn] public required string Description { get; set; }
        [TorroZo.DbColumn] public required string HtmlContent { get; set; }
        [TorroZo.DbColumn] public required string TextContent { get; set; }
        [TorroZo.DbColumn] public required string FromAddress { get; set; }
        [TorroZo.DbColumn] public required string FromName { get; set; }
        [TorroZo.DbColumn] public required string ReplyToAddress { get; set; }
        [TorroZo.DbColumn] public required string BccAddress { get; set; }
        /// <summary>
        /// These are stored totals. Nothing in this class recalculates them from CampaignEmailStats
        /// rows.
        /// </summary>
        [TorroZo.DbColumn] public int TotalReadCount { get; set; }
        [TorroZo.DbColumn] public int TotalSentCount { get; set; }
        [TorroZo.DbColumn] public required string UtmTags { get; set; }
        [TorroZo.DbColumn] public long AssociatedUserId { get; set; }
        [TorroZo.DbColumn] public bool HasAttachments { get; set; }
    }

    public class CampaignEmailCollection : TorroZo.BaseEntityCollection<CampaignEmail>
    {
    }
}
