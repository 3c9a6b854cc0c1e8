/*
 * Bundles a site with its navigation items, enabled root domains, countries, languages, payment
 * solutions and shipping methods. SiteSettings and ThemeSettings are read-through views of the
 * Site's own values.
 */
using TorroZo.Common.Directory;
using TorroZo.Common.Entities;
using TorroZo.Common.Payments;
using TorroZo.Common.Shipping;

namespace TorroZo.Common.Sites;

public class OSiteCache : BaseEntity
{
    public required Site Site { get; set; }
    public required OSiteNavigationItemCollection SiteNavigationItems { get; set; }
    public required string[] EnabledRootDomains { get; set; }
    /// <summary>
    /// Returns null when Site is null.
    /// </summary>
    public EntityFieldValueCollection? SiteSettings => Site?.SiteSettings;
    public EntityFieldValueCollection? ThemeSettings => Site?.ActiveThemeSettings;
    public required CountryCollection EnabledCountries { get; set; }
    public required LanguageCollection EnabledLanguages { get; set; }
    public required PaymentSolutionCollection EnabledPaymentSolutions { get; set; }
    public required ShippingMethodCollection EnabledShippingMethods { get; set; }
}
