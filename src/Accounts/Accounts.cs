/*
 * Defines the stored records for app client authorization: clients, the authorizations granted to
 * them, the scopes they can request, and the tokens issued, each mapped to a named collection
 * through RestmeDbCollection and its properties through DbColumn. Records point to each other by
 * long ids. An AppToken holds AppClientId and AppAuthorizationId, and an AppAuthorization holds
 * AppClientId plus the authorized user id and account id. All four records carry a
 * ConcurrencyToken that is set to a fresh GUID string when the object is built, and each has a
 * matching collection type with no members of its own.
 */
using TorroZo.Common.Brands;
using TorroZo.Restme.Attributes;
using TorroZo.Restme.Utils;

namespace TorroZo.Common.Accounts;

[RestmeDbCollection("app_authorizations")]
public class AppAuthorization : BaseEntity
{
    [DbColumn] public required string Scopes { get; set; }
    /// <summary>
    /// Unmapped alias: reads and writes go straight to CreatedOnUtc, so only CreatedOnUtc is stored
    /// as a column.
    /// </summary>
    public DateTime CreationDate { get => CreatedOnUtc; set => CreatedOnUtc = value; }
    [DbColumn] public required string Properties { get; set; }
    [DbColumn] public required string Subject { get; set; }
    [DbColumn] public required string Type { get; set; }
    [DbColumn] public required string AuthStatus { get; set; }
    [DbColumn] public long AuthorizedUserId { get; set; }

    [DbColumn] public long AuthorizedTorroZoAccountId { get; set; }

    [DbColumn] public long AppClientId { get; set; }
    [DbColumn] public DateTime CreatedOnUtc { get; set; }
    /// <summary>
    /// A new GUID string is assigned at construction, so two newly built instances start with
    /// different tokens unless a value is set afterwards.
    /// </summary>
    [DbColumn] public string ConcurrencyToken { get; set; } = Guid.NewGuid().ToString();
}

public class AppAuthorizationCollection : BaseEntityCollection<AppAuthorization>
{
}

[RestmeDbCollection("app_clients")]
public class AppClient : BaseEntity
{
    [DbColumn] public required string Name { get; set; }
    [DbColumn] public required string ClientId { get; set; }
    [DbColumn] public required string ClientSecret { get; set; }
    [DbColumn] public AppClientConsentType ConsentType { get; set; }
    /// <summary>
    /// Carries no DbColumn and only aliases Name, so setting DisplayName changes the stored Name
    /// value.
    /// </summary>
    public string DisplayName { get => Name; set => Name = value; }
    [DbColumn] public required string DisplayNames { get; set; }
    [DbColumn] public required string Permissions { get; set; }
    [DbColumn] public required string PostLogoutRedirectUris { get; set; }
    [DbColumn] public required string Properties { get; set; }
    [DbColumn] public required string RedirectUris { get; set; }
    /// <summary>
    /// Not marked with DbColumn, so unlike the properties around it, it must be supplied at
    /// construction but is not declared as a mapped column.
    /// </summary>
    public required string Requirements { get; set; }
    [DbColumn] public AppClientType Type { get; set; }
    [DbColumn] public long AccountId { get; set; }
    [DbColumn] public long SiteId { get; set; }
    [DbColumn] public DateTime CreatedOnUtc { get; set; }
    [DbColumn] public string ConcurrencyToken { get; set; } = Guid.NewGuid().ToString();
}

public class AppClientCollection : BaseEntityCollection<AppClient>
{
}

[RestmeDbCollection("app_scopes")]
public class AppScope : BaseEntity
{
    [DbColumn] public required string Name { get; set; }
    [DbColumn] public required string Description { get; set; }
    [DbColumn] public required string Descriptions { get; set; }
    [DbColumn] public required string DisplayName { get; set; }
    [DbColumn] public required string DisplayNames { get; set; }
    [DbColumn] public required string Properties { get; set; }
    [DbColumn] public required string Resources { get; set; }
    [DbColumn] public string ConcurrencyToken { get; set; } = Guid.NewGuid().ToString();
}

public class AppScopeCollection : BaseEntityCollection<AppScope>
{
}

[RestmeDbCollection("app_tokens")]
public class AppToken : BaseEntity
{
    [DbColumn] public DateTime CreatedOnUtc { get; set; }
    [DbColumn] public DateTime ExpiresOnUtc { get; set; }
    [DbColumn] public string? Payload { get; set; }
    [DbColumn] public string? Properties { get; set; }
    /// <summary>
    /// Non-nullable, so a token with no redemption still holds a DateTime, default(DateTime) unless
    /// one is set.
    /// </summary>
    [DbColumn] public DateTime RedemptionDate { get; set; }
    [DbColumn] public string? ReferenceId { get; set; }
    [DbColumn] public string? Subject { get; set; }
    [DbColumn] public string? TokenStatus { get; set; }
    [DbColumn] public long AppClientId { get; set; }
    [DbColumn] public long AppAuthorizationId { get; set; }
    /// <summary>
    /// Stored as the enum value. ParseAppTokenTypeHelper.ParseAppTokenType turns free-form strings
    /// into this type.
    /// </summary>
    [DbColumn] public AppTokenType TokenType { get; set; }
    [DbColumn] public string ConcurrencyToken { get; set; } = Guid.NewGuid().ToString();
}

public class AppTokenCollection : BaseEntityCollection<AppToken>
{
}
