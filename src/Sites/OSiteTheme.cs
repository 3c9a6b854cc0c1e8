/*
 * Maps one theme owned by a site to the OSiteThemes table, linking it to a theme template and
 * recording its version, active flag and purchase time; queries default to descending Id order.
 */
using TorroZo;

namespace TorroZo.Common.Sites;

[RestmeTable("OSiteThemes", DefaultOrderByClauseInQuery = "Id desc")]
public class OSiteTheme : BaseEntity
{
    [RestmeDbColumn]
    public long ThemeTemplateId
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public long SiteId
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public string Name
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public string VersionName
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public bool IsActive
    {
        get;
        set;
    }

    [RestmeDbColumn]
    public DateTime PurchasedOnUtc
    {
        get;
        set;
    }

    [RestmeDbColumn(RestmeDbColumnType.Json)]
    public string? ThemeTemplateContainerAlias
    {
        get;
        set;
    }
}
