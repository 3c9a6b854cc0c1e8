/*
 * Bundles an array of languages with an account id and a site id.
 */
using TorroZo.Common.Accounts;
using TorroZo.Restme.Attributes;

namespace TorroZo.Common.Directory;

public class LanguageAssociationData
{
    public long AccountId { get; set; }

    public long SiteId { get; set; }

    public required Language[] Languages { get; set; }
}
