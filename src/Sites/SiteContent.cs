/*
 * A stored piece of site content: its name and body, author, site, visibility, sort order and
 * theme settings, plus fields tying each language or version back to an original. The obsolete
 * bundle gathers content with its categories, tags, media files and feature image.
 */
using TorroZo.Common.Accounts;
using TorroZo.Common.Directory;
using TorroZo.Common.Entities;
using TorroZo.Common.Storage;
using TorroZo.Common.Tags;
using TorroZo.Common.Payments;
using TorroZo.Common.Sales;
using TorroZo.Common.Shipping;

namespace TorroZo.Common.Sites;

[RestmeDbCollection("site_contents")]
public class SiteContent : BaseEntity
{
    [DbColumn]
    public string? Name { get; set; }

    [DbColumn]
    public string? BodyContent { get; set; }

    [DbColumn]
    public DateTime CreatedOnUtc { get; set; }

    [DbColumn]
    public DateTime UpdatedOnUtc { get; set; }

    [DbColumn]
    public long AuthorUserId { get; set; }

    [DbColumn]
    public long SiteId { get; set; }

    [DbColumn]
    public SiteContentType SiteContentType { get; set; }

    [DbColumn]
    public bool IsPublic { get; set; }

    [DbColumn]
    public int SortOrder { get; set; }

    [DbColumn]
    public string? ThemeSettingsJson { get; set; }
    
    
    /// <summary>
    /// Author name fields are stored copies beside AuthorUserId; nothing here refreshes them when
    /// the user changes.
    /// </summary>
    [DbColumn]
    public string? AuthorUsername { get; set; }

    [DbColumn]
    public string? AuthorContactFirstName { get; set; }

    [DbColumn]
    public string? AuthorContactLastName { get; set; }
    
    /// <summary>
    /// VersionId, LanguageId, OriginalContentId and VersionType together place this row among the
    /// language and version copies of one piece of content. DefaultLanguageId is stored separately
    /// from LanguageId.
    /// </summary>
    [DbColumn]
    public long VersionId { get; set; }
    
    [DbColumn]
    public long LanguageId { get; set; }
    
    [DbColumn]
    public long DefaultLanguageId { get; set; }
    
    [DbColumn]
    public long OriginalContentId { get; set; }
    
    
    [DbColumn]
    public OSiteContentVersionType VersionType { get; set; }
}

public class OSiteContentCollection : BaseEntityCollection<SiteContent>
{
}

[Obsolete]
public class OSiteContentBundle
{
    public SiteContent SiteContent { get; set; }

    public EntityCategoryCollection Categories { get; set; }

    public SiteContentEntityTagCollection Tags { get; set; }

    public FileItemCollection MediaFiles { get; set; }

    public FileItem FeatureImageFile { get; set; }
}
