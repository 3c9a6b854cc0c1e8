/*
 * Extends the product model with site routes and site-category associations, and works out flags
 * from those associations each time they are read. ViewedOSiteProduct adds the fields of one
 * recorded visit and is read from its own view. Each of the two collection classes holds a list of
 * one of these types.
 */
using TorroZo;
using TorroZo.Common.Directory;
using TorroZo.Common.Products;

namespace TorroZo.Common.Sites;

[RestmeTable(tableName: "vw_Products_2023")]
public class OSiteProduct : Product
{
    public OSiteRouteCollection Permalinks
    {
        get;
        set;
    }

    public OSiteProductCategoryAssociationCollection SiteProductCategoryAssociations
    {
        get;
        set;
    }

    public OSiteNavigationItemCollection AssociatedSiteProductCategories
    {
        get;
        set;
    }

    public OSiteNavigationItemCollection ParentSiteProductCategories
    {
        get;
        set;
    }

    /// <summary>
    /// True when an association is flagged new and its NewExpiresOnUtc is either not a valid SQL
    /// date or not yet past the current UTC time. NewExpiresOnUtc uses the same test, so both read
    /// the same first matching association; the featured pair below follows the same rule.
    /// </summary>
    public bool IsNew => SiteProductCategoryAssociations?.FirstOrDefault(c => c.IsNew && (!DateTimeUtils.IsValidSqlDateTime(c.NewExpiresOnUtc) || c.NewExpiresOnUtc >= DateTime.UtcNow))?.IsNew ?? false;

    public DateTime NewExpiresOnUtc => SiteProductCategoryAssociations?.FirstOrDefault(c => c.IsNew && (!DateTimeUtils.IsValidSqlDateTime(c.NewExpiresOnUtc) || c.NewExpiresOnUtc >= DateTime.UtcNow))?.NewExpiresOnUtc ?? default;

    public bool IsFeatured => SiteProductCategoryAssociations?.FirstOrDefault(c => c.IsFeatured && (!DateTimeUtils.IsValidSqlDateTime(c.FeaturedExpiresOnUtc) || c.FeaturedExpiresOnUtc >= DateTime.UtcNow))?.IsFeatured ?? false;

    public DateTime FeaturedExpiresOnUtc => SiteProductCategoryAssociations?.FirstOrDefault(c => c.IsFeatured && (!DateTimeUtils.IsValidSqlDateTime(c.FeaturedExpiresOnUtc) || c.FeaturedExpiresOnUtc >= DateTime.UtcNow))?.FeaturedExpiresOnUtc ?? default;

    /// <summary>
    /// Adds up views across all associations; with no associations loaded the result is 0.
    /// </summary>
    public int ViewsCount => SiteProductCategoryAssociations?.Sum(item=> item.ViewsCount) ?? default;

    /// <summary>
    /// Uses the route marked IsPrimary, else the first route; it is null when Permalinks is null or
    /// empty.
    /// </summary>
    public OSiteRoute DefaultPermalink => Permalinks?.FirstOrDefault(item => item.IsPrimary) ?? Permalinks?.FirstOrDefault();
}

[RestmeTable(tableName:"vw_OSiteProductViewHistory")]
public class ViewedOSiteProduct : OSiteProduct
{
    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName:"CookieId")]
    public Guid CookieId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName:"UserId")]
    public long UserId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName:"VisitedOnUtc")]
    public DateTime VisitedOnUtc
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName:"VisitedProductVariantId")]
    public long VisitedProductVariantId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName:"ViewId")]
    public long ViewId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json, dbColumnName:"ClientFingerprint")]
    public string? ClientFingerprint
    {
        get;
        set;
    }
}

public class OSiteProductCollection : BaseEntityCollection<OSiteProduct>
{
}

public class ViewedOSiteProductCollection : BaseEntityCollection<ViewedOSiteProduct>
{
}
