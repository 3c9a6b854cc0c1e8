/*
 * A stored product-to-category link for a site, adding featured and new flags, each with its own
 * expiry time, plus a view count; no rule here ties the flags to their times.
 */
using TorroZo.Common.Entities;

namespace TorroZo.Common.Sites;

[RestmeDbCollection("EntityCategories_SiteProduct")]
public class SiteProductCategoryAssociation : EntityCategoryAssociation
{
    [DbColumn]
    public bool IsFeatured { get; set; }

    [DbColumn]
    public DateTime FeaturedExpiresOnUtc { get; set; }

    [DbColumn]
    public bool IsNew { get; set; }

    [DbColumn]
    public DateTime NewExpiresOnUtc { get; set; }

    [DbColumn]
    public int ViewsCount { get; set; }
}

public class OSiteProductCategoryAssociationCollection : BaseEntityCollection<SiteProductCategoryAssociation>
{
}
