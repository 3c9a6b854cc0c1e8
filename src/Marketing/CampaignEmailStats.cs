/*
 * Records delivery and open tracking for one campaign email sent to a target or lead. Open details
 * are stored as a JSON string column. The OpenDetails property converts that string to and from
 * CampaignEmailOpenStats, which lists per-link click counts and web-view open counts, using the
 * JSON helpers from the imported utilities namespace.
 */
using TorroZo.Restme.Utils;

namespace TorroZo.Common.Marketing
{
    [RestmeDbCollection("Campaigns_Emails_Stats")]
    public class CampaignEmailStats : TorroZo.BaseEntity
    {
        [TorroZo.DbColumn] public long EmailId { get; set; }
        [TorroZo.DbColumn] public long TargetId { get; set; }
        [TorroZo.DbColumn] public long LeadId { get; set; }
        [TorroZo.DbColumn] public long TargetSegmentId { get; set; }
        [TorroZo.DbColumn] public long LeadSegmentId { get; set; }
        [TorroZo.DbColumn] public DateTime SentOnUtc { get; set; }
        [TorroZo.DbColumn] public bool IsRead { get; set; }
        [TorroZo.DbColumn] public bool IsFailed { get; set; }
        [TorroZo.DbColumn] public bool ViewedInBrowser { get; set; }
        [TorroZo.DbColumn] public DateTime ReadOnUtc { get; set; }
        [TorroZo.DbColumn] public required string TrackingHash { get; set; }
        [TorroZo.DbColumn] public int RetryCount { get; set; }
        [TorroZo.DbColumn] public int OpenCount { get; set; }
        [TorroZo.DbColumn] public DateTime LastOpenedOnUtc { get; set; }
        /// <summary>
        /// This is the only stored form of open details. OpenDetails reads and writes through it,
        /// so the two never hold separate data.
        /// </summary>
        [TorroZo.DbColumn] public required string OpenDetailsJson { get; set; }


        /// <summary>
        /// Not a column. The getter deserializes OpenDetailsJson on every access and returns null
        /// when the string is null. Edits to the returned object reach the column only after the
        /// object is assigned back through the setter.
        /// </summary>
        public CampaignEmailOpenStats? OpenDetails
        {
            get => OpenDetailsJson is null
                ? null
                : OpenDetailsJson.JsonDeserialize<CampaignEmailOpenStats>(true);
            // Assigning null stores null in OpenDetailsJson; any other value is serialized to JSON
            // text.
            set => OpenDetailsJson = value is null
                ? null
                : ObjectUtils.JsonSerialize(value, true);
        }
    }

    public class CampaignEmailStatsCollection : TorroZo.BaseEntityCollection<CampaignEmailStats>
    {
    }

    public class CampaignEmailOpenStats
    {
        public required List<CampaignEmailOpenLinkStats> Links { get; set; }
        public required List<CampaignEmailOpenWebViewStats> WebViews { get; set; }
    }

    public class CampaignEmailOpenLinkStats
    {
        public required string Link { get; set; }
        public int ClickCount { get; set; }
        public DateTime LastClickedOnUtc { get; set; }
    }

    public class CampaignEmailOpenWebViewStats
    {
        public int OpenCount { get; set; }
        public DateTime LastOpenedOnUtc { get; set; }
    }
}
