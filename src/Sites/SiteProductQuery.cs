/*
 * Product query narrowed to a required site, optionally by viewing user.
 */
namespace TorroZo.Common.Sites;

public class SiteProductQuery : Products.ProductQuery
{
    public required long SiteId { get; set; }
    
    public long? ViewedByUserId { get; set; }
}
