/*
 * Declares the typed collection of EntityFieldValue records and builds string index keys for site,
 * theme and site content values.
 */
namespace TorroZo.Common.Entities;

public class EntityFieldValueCollection
    : BaseEntityCollection<EntityFieldValue>
{
    public static string GetSiteSettingValuesIndex(long siteId)
        => $"ev_site_{siteId}";

    public static string GetThemeSettingValuesIndex(long templateId, long themeId)
        => $"ev_theme_{templateId}_{themeId}";

    /// <summary>
    /// Site content 5 gives ev_site_content_5, which also starts with the site prefix ev_site_.
    /// </summary>
    public static string GetSiteContentSettingValuesIndex(long siteContentId)
        => $"ev_site_content_{siteContentId}";
}
