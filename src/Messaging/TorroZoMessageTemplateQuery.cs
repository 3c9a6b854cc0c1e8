/*
 * Query filters for templates by account, sender, optional status and optional message type; the
 * nullable fields can stay unset.
 */
using TorroZo.Restme.Utils;

namespace TorroZo.Common.Messaging
{
    public class TorroZoMessageTemplateQuery : BaseQuery
    {
        public long AccountId { get; set; }
        public EntityStatus? Status { get; set; }
        public long MessageSenderId { get; set; }
        public TorroZoMessageType? MessageType { get; set; }
    }
}
