/*
 * Maps a message sender of the MessageSenders collection: its name, owning account, site and sales
 * channel ids, sender type, sender address, and the message type it sends.
 */
namespace TorroZo.Common.Messaging
{
    [RestmeDbCollection("MessageSenders")]
    public class TorroZoMessageSender : BaseEntity
    {
        [DbColumn]
        public required string Name { get; set; }
        [DbColumn]
        public long AccountId { get; set; }
        [DbColumn]
        public long SiteId { get; set; }
        [DbColumn]
        public long SalesChannelId { get; set; }
        [DbColumn]
        public TorroZoMessageSenderType SenderType { get; set; }
        [DbColumn]
        public required string SenderAddress { get; set; }
        [DbColumn]
        public TorroZoMessageType MessageType { get; set; }
    }
}
