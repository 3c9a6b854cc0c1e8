/*
 * A site navigation entry built on the shared category type, with site, route, language, hierarchy
 * and display fields. Several properties are aliases over base or sibling members, so writing one
 * name writes the other and both always agree.
 */
using TorroZo.Common.Directory;
using TorroZo.Common.Entities;

namespace TorroZo.Common.Sites;

[RestmeDbCollection("site_navigation_items")]
public class SiteNavigationItem : EntityCategory
{
    [DbColumn]
    public long EntityId { get; set; } //Site Id
    
    [DbColumn]
    public long EntityCategoryId { get; set; }
    
    /// <summary>
    /// Overrides the base LegacyId to read and write EntityCategoryId; setting either changes both.
    /// </summary>
    public override long LegacyId
    {
        get => EntityCategoryId;
        set => EntityCategoryId = value;
    }

    /// <summary>
    /// Alias of EntityId with no storage of its own, so only EntityId is marked as a column.
    /// </summary>
    public long SiteId
    {
        get => EntityId;
        set => EntityId = value;
    }

    [DbColumn]
    public bool HideInDisplay { get; set; }

    [DbColumn]
    public SiteContentType SiteContentType { get; set; }

    [DbColumn]
    public long? FeaturePictureId { get; set; }

    [DbColumn]
    public string? FeatureDescription { get; set; }

    [DbColumn]
    public string? Html { get; set; }

    [DbColumn]
    public string? HtmlContent { get; set; }

    [DbColumn]
    public long? SiteRouteId { get; set; }

    [DbColumn]
    public string? Permalink { get; set; }

    [DbColumn]
    public long? LanguageId { get; set; }

    /// <summary>
    /// Alias of the inherited OriginalLanguageCategoryId; it has no storage of its own.
    /// </summary>
    public long? OriginalLanguageNavigationItemId
    {
        get => OriginalLanguageCategoryId;
        set => OriginalLanguageCategoryId = value;
    }
    
    [DbColumn]
    public required string Name { get; set; }

    [DbColumn]
    public long? ParentId { get; set; }

    [DbColumn]
    public bool HasChild { get; set; }

    [DbColumn]
    public int SortOrder { get; set; }
}

public class OSiteNavigationItemCollection : BaseEntityCollection<SiteNavigationItem>
{
}
