/*
 * A stored theme template offered for purchase: author account and contact, price and currency,
 * the site it is specific to, name, description, timestamps, purchase count, feature scopes and
 * container alias. The trailing string fields copy names, codes and domains from those related
 * records next to their ids, and nothing in this class keeps them in step.
 */
using TorroZo.Common.Accounts;

namespace TorroZo.Common.Sites;

[RestmeDbCollection("site_theme_templates")]
public class SiteThemeTemplate : BaseEntity
{
    [DbColumn]
    public long AuthorAccountId { get; set; }
    [DbColumn]
    public long AuthorContactId { get; set; }
    [DbColumn]
    public long PurchaseCurrencyId { get; set; }
    [DbColumn]
    public decimal PurchasePrice { get; set; }
    [DbColumn]
    public long SpecificForSiteId { get; set; }
    [DbColumn]
    public required string Name { get; set; }
    [DbColumn]
    public required string Description { get; set; }
    [DbColumn]
    public DateTime CreatedOnUtc { get; set; }
    [DbColumn]
    public DateTime UpdatedOnUtc { get; set; }
    /// <summary>
    /// A plain stored counter; this class never increments it.
    /// </summary>
    [DbColumn]
    public int PurchaseCount { get; set; }
    /// <summary>
    /// Stored as one string; its format is not defined here.
    /// </summary>
    [DbColumn]
    public required string EnabledFeatureScopes { get; set; }
    [DbColumn]
    public required string ContainerAlias { get; set; }
    [DbColumn]
    public required string AuthorAccountName { get; set; }
    [DbColumn]
    public required string AuthorContactFirstName { get; set; }
    [DbColumn]
    public required string AuthorContactLastName { get; set; }
    [DbColumn]
    public required string PurchaseCurrencyThreeLetterCode { get; set; }
    [DbColumn]
    public required string PurchaseCurrencyDisplay { get; set; }
    [DbColumn]
    public required string SpecificForSiteName { get; set; }
    [DbColumn]
    public required string SpecificForSiteDefaultDomainName { get; set; }
}

public class OSiteThemeTemplateCollection : BaseEntityCollection<SiteThemeTemplate>
{
}
