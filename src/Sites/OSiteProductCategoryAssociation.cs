/*
 * Maps a product's link to a site product category in the EntityCategories_SiteProduct table,
 * leaving out the Id and Status columns. It carries new and featured flags, whose expiry dates
 * OSiteProduct compares with the current UTC time, and a views counter.
 */
using TorroZo;
using TorroZo.Common.Entities;

namespace TorroZo.Common.Sites;

[RestmeTable("EntityCategories_SiteProduct", ExcludedColumns = ["Id","Status"])]
public class OSiteProductCategoryAssociation : EntityCategoryAssociation
{
    [RestmeDbColumn(dbColumnName: "IsFeatured")]
    public bool IsFeatured
    {
        get;
        set;
    }

    [RestmeDbColumn(dbColumnName: "FeaturedExpiresOnUtc")]
    public DateTime FeaturedExpiresOnUtc
    {
        get;
        set;
    }

    [RestmeDbColumn(dbColumnName: "IsNew")]
    public bool IsNew
    {
        get;
        set;
    }

    [RestmeDbColumn(dbColumnName: "NewExpiresOnUtc")]
    public DateTime NewExpiresOnUtc
    {
        get;
        set;
    }

    [RestmeDbColumn(dbColumnName: "ViewsCount")]
    public int ViewsCount
    {
        get;
        set;
    }
}
