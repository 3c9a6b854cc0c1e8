/*
 * A site's copy of a theme template: its name and version, whether it is the active one, when it
 * was bought, its settings JSON and the template's container alias.
 */
using TorroZo.Common.Entities;

namespace TorroZo.Common.Sites;

[RestmeDbCollection("site_themes")]
public class SiteTheme : BaseEntity
{
    [DbColumn]
    public long ThemeTemplateId { get; set; }

    [DbColumn]
    public long SiteId { get; set; }

    [DbColumn]
    public required string Name { get; set; }

    [DbColumn]
    public string? VersionName { get; set; }

    [DbColumn]
    public bool IsActive { get; set; }

    [DbColumn]
    public DateTime PurchasedOnUtc { get; set; }

    [DbColumn]
    public string? ThemeSettingsJson { get; set; }

    [DbColumn]
    public string? ThemeTemplateContainerAlias { get; set; }
}

public class OSiteThemeCollection : BaseEntityCollection<SiteTheme>
{
}
