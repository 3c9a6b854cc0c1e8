/*
 * Obsolete view-history search over site products by user id or optional cookie id, with an
 * optional time window and a required client fingerprint.
 */
using TorroZo.Common.Inventory;
using TorroZo.Common.Products;
using TorroZo.Common.Tags;

namespace TorroZo.Common.Sites;

[Obsolete]
public class SiteProductViewHistorySearchQuery : SiteProductSearchQuery
{
    public long UserId { get; set; }
    public Guid? CookieId { get; set; }
    
    public DateTime? ViewHistoryFromUtc { get; set; }
    public DateTime? ViewHistoryToUtc { get; set; }
    
    public required string ClientFingerprint { get; set; }
}
