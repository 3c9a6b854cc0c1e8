/*
 * Channel query whose nullable account and site ids stay null when unset.
 */
namespace TorroZo.Common.Sales;

public class SalesChannelQuery : BaseQuery
{
    public long? AccountId { get; set; }
    public long? SiteId { get; set; }
}
