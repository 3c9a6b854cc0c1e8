/*
 * Joins a site and an entity with its category, featured and new flags, their optional expiry
 * times, a view count and a list of routes.
 */
namespace TorroZo.Common.Sites;

public class OSiteProductAndRoute
{
    public long SiteId { get; set; }
    public long EntityId { get; set; }
    public long EntityCategoryId { get; set; }
    public bool IsFeatured { get; set; }
    public DateTime? FeaturedExpiresOnUtc { get; set; }
    public bool IsNew { get; set; }
    public DateTime? NewExpiresOnUtc { get; set; }
    public int ViewsCount { get; set; }
    public required List<SiteRoute> Routes { get; set; }
}
