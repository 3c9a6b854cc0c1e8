/*
 * Defines a domain record mapped to DomainNames that ties a root domain and a match expression to
 * an account and a site, with extra columns for site, account and subscription details.
 */
using System;
using TorroZo.Restme;

namespace TorroZo.Common.Domains;

[RestmeDbCollection("DomainNames")]
public class DomainName : BaseEntity
{
    [DbColumn]
    public long AccountId { get; set; }

    [DbColumn]
    public long SiteId { get; set; }

    [DbColumn]
    public required string RootDomainName { get; set; }

    [DbColumn]
    public required string DomainMatchExpression { get; set; }

    [DbColumn]
    public DateTime CreatedOnUtc { get; set; }

    [DbColumn]
    public bool DnsManaged { get; set; }

    #region Variables For Display

    /// <summary>
    /// Although they are grouped for display, the members from here down are still marked DbColumn
    /// like the rest.
    /// </summary>
    [DbColumn]
    public required string SiteName { get; set; }

    [DbColumn]
    public long SiteThemeTemplateId { get; set; }

    [DbColumn]
    public required string SiteThemeTemplateContainerAlias { get; set; }

    [DbColumn]
    public required string AccountName { get; set; }

    [DbColumn]
    public int HostedEmailAccounts { get; set; }

    [DbColumn]
    public long AssociatedSubscriptionId { get; set; }

    [DbColumn]
    public long AssociatedSubscriberId { get; set; }

    [DbColumn]
    public long NextRenewalOnUtc { get; set; }
    #endregion
}
