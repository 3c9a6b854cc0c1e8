namespace TorroZo.Common.Marketing
{
    /// <summary>
    /// One email of a campaign, holding the content and sender headers used when it is sent.
    /// </summary>
    [TorroZo.Restme.Data.RestmeDbCollection("Campaigns_Emails")]
    public class CampaignEmail : TorroZo.Restme.Data.BaseEntity
    {
        [TorroZo.Restme.Data.DbColumn] public required string Name { get; set; }
        [TorroZo.Restme.Data.DbColumn] public long CampaignId { get; set; }
        /// <summary>
        /// Links this email to another email row, such as a parent version.
        /// </summary>
        [TorroZo.Restme.Data.DbColumn] public long ParentEmailId { get; set; }
        [TorroZo.Restme.Data.DbColumn] public required string Subject { get; set; }
        [TorroZo.Restme.Data.DbColumn] public required string Description { get; set; }
        [TorroZo.Restme.Data.DbColumn] public required string HtmlContent { get; set; }
        [TorroZo.Restme.Data.DbColumn] public required string TextContent { get; set; }
        [TorroZo.Restme.Data.DbColumn] public required string FromAddress { get; set; }
        [TorroZo.Restme.Data.DbColumn] public required string FromName { get; set; }
        [TorroZo.Restme.Data.DbColumn] public required string ReplyToAddress { get; set; }
        [TorroZo.Restme.Data.DbColumn] public required string BccAddress { get; set; }
        /// <summary>
        /// Running totals for the email; per-recipient detail lives in Campaigns_Emails_Stats.
        /// </summary>
        [TorroZo.Restme.Data.DbColumn] public int TotalReadCount { get; set; }
        [TorroZo.Restme.Data.DbColumn] public int TotalSentCount { get; set; }
        [TorroZo.Restme.Data.DbColumn] public required string UtmTags { get; set; }
        [TorroZo.Restme.Data.DbColumn] public long AssociatedUserId { get; set; }
        [TorroZo.Restme.Data.DbColumn] public bool HasAttachments { get; set; }
    }

    public class CampaignEmailCollection : TorroZo.Restme.Data.BaseEntityCollection<CampaignEmail>
    {
    }
}
