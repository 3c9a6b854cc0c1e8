/*
 * Stores a site route that matches URL and domain expressions to one piece of site content,
 * category, product or file, along with meta tags and a primary flag. OSiteProduct uses that flag
 * to pick its default permalink.
 */
using TorroZo;

namespace TorroZo.Common.Sites;

[RestmeTable("OSiteRoutes", ExcludedColumns = ["Status"])]
public class OSiteRoute : BaseEntity
{
    [RestmeDbColumn]
    public string? DomainExpression
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public string? UrlExpression
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public OSiteContentType SiteContentType
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Int64)]
    public long SiteContentId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Int64)]
    public long EntityCategoryId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Int64)]
    public long ProductId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Int64)]
    public long FileItemId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Int64)]
    public long SiteId
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public string? PromotionIdsInString
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public string? MetaKeywords
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public string? MetaDescription
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public string? MetaTitle
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public bool IsPrimary
    {
        get;
        set;
    }

    /// <summary>
    /// Builds a key from a pl_ prefix followed by siteId, urlExpression and domainExpression joined
    /// by underscores. Null parts become empty, so (5, "shoes", null) gives "pl_5_shoes_".
    /// </summary>
    public static string GetRouteBySitePermalinkIndexId(long siteId, string? urlExpression, string? domainExpression=null)
    {
        return $"pl_{siteId}_{urlExpression}_{domainExpression}";
    }
}

public class OSiteRouteCollection : BaseEntityCollection<OSiteRoute>
{
}
