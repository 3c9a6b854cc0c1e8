/*
 * Maps a mail account of the MailAccounts collection as [DbColumn] properties. It holds display
 * names, incoming and outgoing server hosts and ports, login name and password, an SSL flag and
 * the owners. It also holds a shared user's read, write and delete flags and status. A static
 * helper turns an account id and a user id into a text key, and MailAccountCollection is the typed
 * collection for these records.
 */
using TorroZo.Restme.Utils;

namespace TorroZo.Common.Messaging
{
    [RestmeDbCollection("MailAccounts")]
    public class MailAccount : BaseEntity
    {
        [DbColumn]
        public required string Name { get; set; }
        [DbColumn]
        public required string DisplayName { get; set; }
        [DbColumn]
        public bool IsExternalAccount { get; set; }
        [DbColumn]
        public required string EmailAddress { get; set; }
        [DbColumn]
        public required string IntegratedMailAccountUserId { get; set; }
        [DbColumn]
        public required string OutgoingMailServer { get; set; }
        [DbColumn]
        public int OutgoingMailServerPort { get; set; }
        [DbColumn]
        public required string LoginUsername { get; set; }
        [DbColumn]
        public required string LoginPassword { get; set; }
        [DbColumn]
        public bool SslEnabled { get; set; }
        [DbColumn]
        public long OwnerAccountId { get; set; }
        [DbColumn]
        public long OwnerUserId { get; set; }
        [DbColumn]
        public DateTime CreatedOnUtc { get; set; }
        [DbColumn]
        public DateTime LastSpamReportSentOnUtc { get; set; }
        [DbColumn]
        public required string IncomingMailServer { get; set; }
        [DbColumn]
        public int IncomingMailServerPort { get; set; }
        /// <summary>
        /// The sharing columns sit in the same record as the owner data, so one instance carries
        /// both the account and a single shared user's rights.
        /// </summary>
        [DbColumn]
        public long SharedUserId { get; set; }
        [DbColumn] 
        public bool CanRead { get; set; }
        [DbColumn] 
        public bool CanWrite { get; set; }
        [DbColumn] 
        public bool CanDelete { get; set; }
        [DbColumn] 
        public EntityStatus SharedUserStatus { get; set; }

        /// <summary>
        /// Only formats the two ids into one string and does no lookup: accountId 5 and userId 7
        /// give "m_5_u7".
        /// </summary>
        public static string GetAuthorizedMailAccounts(long accountId, long userId)
        {
            return $"m_{accountId}_u{userId}";
        }
    }

    public class MailAccountCollection : BaseEntityCollection<MailAccount>
    {
        
    }
}
