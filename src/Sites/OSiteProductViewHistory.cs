/*
 * Records one product view in the Products_ViewHistory table, without the Status column. It
 * identifies the visitor by cookie id, client fingerprint and user id, and identifies what was
 * viewed by product, variant, site and site product category ids.
 * OSiteProductViewHistoryCollection holds a list of these records.
 */
using TorroZo;

namespace TorroZo.Common.Sites;

[RestmeTable("Products_ViewHistory", ExcludedColumns = ["Status"])]
public class OSiteProductViewHistory : BaseEntity
{
    [RestmeDbColumn]
    public Guid CookieId
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public string? ClientFingerprint
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Int64)]
    public long AccountId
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
    public long ProductVariantId
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Int64)]
    public long UserId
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

    [RestmeDbColumn(RestmeDbColumnType.Int64)]
    public long SiteProductCategoryId
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public DateTime VisitedOnUtc
    {
        get;
        set;
    }
}

public class OSiteProductViewHistoryCollection : BaseEntityCollection<OSiteProductViewHistory>
{
}
