/*
 * Maps one row of the AppClients table, describing a registered application client. It holds the
 * client's identifiers, consent and client types, redirect and logout URIs, permissions, and the
 * owning account and site. List-like fields such as the URIs and permissions are each stored as a
 * single text column, and rows sort by Id descending by default.
 */
using System;

namespace TorroZo.Common.Users;

[RestmeTable("AppClients", DefaultOrderByClauseInQuery = "Id desc")]
public class AppClient : BaseEntity
{
    [RestmeDbColumn(ColumnName = "ConcurrencyToken")]
    public string ConcurrencyToken { get; set; } = Guid.NewGuid().ToString();

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Name")]
    public string Name { get; set; }

    [RestmeDbColumn(ColumnName = "ClientId")]
    public string ClientId { get; set; }

    [RestmeDbColumn(ColumnName = "ClientSecret")]
    public string ClientSecret { get; set; }

    [RestmeDbColumn(ColumnName = "ConsentType")]
    public AppClientConsentType ConsentType { get; set; }

    /// <summary>
    /// DisplayName has no column of its own; it is an alias over Name, so setting it overwrites
    /// Name.
    /// </summary>
    public string DisplayName
    {
        get => Name;
        set => Name = value;
    }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "DisplayNames")]
    public string DisplayNames { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Permissions")]
    public string Permissions { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "PostLogoutRedirectUris")]
    public string PostLogoutRedirectUris { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Properties")]
    public string Properties { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "RedirectUris")]
    public string RedirectUris { get; set; }

    public string Requirements { get; set; }

    [RestmeDbColumn(RestmeDbColumnType.TEXT, ColumnName = "Type")]
    public AppClientType Type { get; set; }

    [RestmeDbColumn(ColumnName = "AccountId")]
    public long AccountId { get; set; }

    [RestmeDbColumn(ColumnName = "SiteId")]
    public long SiteId { get; set; }

    [RestmeDbColumn( ColumnName = "CreatedOnUtc")]
    public DateTime CreatedOnUtc { get; set; }
}
