/*
 * A stored route mapping a URL and optional domain expression on a site to the content, category,
 * product or file it serves, with page meta fields and a primary flag. The static helper builds
 * the permalink index key for a site, path and domain.
 */
using TorroZo.Common.Accounts;
using TorroZo.Common.Customers;
using TorroZo.Common.Directory;
using TorroZo.Common.Entities;
using TorroZo.Common.Sales;

namespace TorroZo.Common.Sites;

[RestmeDbCollection("site_routes")]
public class SiteRoute : BaseEntity
{
    [DbColumn]
    public string? DomainExpression { get; set; }

    [DbColumn]
    public string? UrlExpression { get; set; }

    [DbColumn]
    public SiteContentType SiteContentType { get; set; }

    [DbColumn]
    public long? SiteContentId { get; set; }

    [DbColumn]
    public long? EntityCategoryId { get; set; }
    
    [DbColumn]
    public long? ProductId { get; set; }
    
    [DbColumn]
    public long? FileItemId { get; set; }
    
    [DbColumn]
    public required long SiteId { get; set; }
    
    [DbColumn]
    public string? PromotionIdsInString { get; set; }

    [DbColumn]
    public string? MetaKeywords { get; set; }

    [DbColumn]
    public string? MetaDescription { get; set; }

    [DbColumn]
    public string? MetaTitle { get; set; }

    [DbColumn]
    public bool IsPrimary { get; set; } = false;

    /// <summary>
    /// Joins the parts with underscores, and a null domain interpolates as empty: siteId 5 and
    /// "/shoes" give "pl_5_/shoes_". The same call with a domain appends it, giving a different
    /// key.
    /// </summary>
    public static string GetRouteBySitePermalinkIndexId(long siteId, string urlExpression, string? domainExpression = null)
    {
        return $"pl_{siteId}_{urlExpression}_{domainExpression}";
    }
}

public class SiteRouteCollection : BaseEntityCollection<SiteRoute>
{
}

public class SiteRouteQuery : BaseQuery
{
    public long SiteId { get; set; }

    public string? UrlExpression { get; set; }

    public long? ProductId { get; set; }
}
