/*
 * Maps a mail server record of the MailServers collection. It derives typed views from its
 * comma-separated text columns: lists of authorized and DNS IPs, and the server's purposes parsed
 * into enum values. These derived properties are recomputed on each read and aren't stored.
 */
using TorroZo.Restme.Utils;

namespace TorroZo.Common.Messaging
{
    [RestmeDbCollection("MailServers")]
    public class TorroZoMailServer : BaseEntity
    {
        [DbColumn]
        public required string Name { get; set; }
        [DbColumn]
        public required string Fqdn { get; set; }
        [DbColumn]
        public required string AuthorizedIpInString { get; set; }
        [DbColumn]
        public required string DnsIpInString { get; set; }
        [DbColumn]
        public TorroZoMessagePurpose MessagePurpose { get; set; }
        [DbColumn]
        public required string ServerPurposesInString { get; set; }
        [DbColumn]
        public required string MailProxyUri { get; set; }

        public string[]? AuthorizedIps => AuthorizedIpInString?.Split(',', StringSplitOptions.RemoveEmptyEntries);
        public string[]? DnsIps => DnsIpInString?.Split(',', StringSplitOptions.RemoveEmptyEntries);

        public TorroZoMailServerPurpose[] ServerPurposes
        {
            get
            {
                // With no purposes stored, the server counts as serving all four: Imap, Pop, Smtp
                // and InternalSmtpRelay.
                if (ServerPurposesInString.IsNullOrEmpty())
                    return new[]
                    {
                        TorroZoMailServerPurpose.Imap, TorroZoMailServerPurpose.Pop, TorroZoMailServerPurpose.Smtp,
                        TorroZoMailServerPurpose.InternalSmtpRelay
                    };
                // Tokens are parsed in stored order, without trimming and without removing
                // duplicates.
                return ServerPurposesInString.Split(",", StringSplitOptions.RemoveEmptyEntries).Select(
                    (purpose) =>
                    {
                        return ObjectUtils.ParseEnum<TorroZoMailServerPurpose>(purpose);
                    }).ToArray();
            }
        }
    }
}
