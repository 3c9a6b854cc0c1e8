/*
 * Channel search filter: the channel types are required, the category and account ids default to
 * 0, and Status defaults to null.
 */
using TorroZo.Common.Payments;

namespace TorroZo.Common.Sales
{
    public class SalesChannelSearchFilter : BaseQuery
    {
        public required SalesChannelType[] ChannelTypes { get; set; }
        public long ChannelCategoryId { get; set; }
        public long AccountId { get; set; }
        public EntityStatus? Status { get; set; }
    }
}
