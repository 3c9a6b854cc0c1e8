/*
 * Holds the init-only settings groups that BaseAppConfig fills from JSON keys under torrozo:, plus
 * the CoreApp value that picks each app's data and storage key segment.
 */
namespace TorroZo.Common.Global;

// ── Sub-config model classes ──

public class OeDataConfig
{
    public string? MongoDbConnectionString { get; init; }
    public string? RedisConnectionString { get; init; }
}

public class OeStorageConfig
{
    public string? S3StorageConnectionString { get; init; }
}

public class OeMessagesConfig
{
    public OeTwilioConfig? Twilio { get; init; }
    public OeQueuesConfig? Queues { get; init; }
}

public class OeTwilioConfig
{
    public string? AccountSid { get; init; }
    public string? AuthToken { get; init; }
    public string? DefaultSmsNumber { get; init; }
    public string? DefaultCountryCode { get; init; }
}

public class OeQueuesConfig
{
    public string? RabbitMqVhost { get; init; }
    /// <summary>
    /// BaseAppConfig passes this to new Uri, so a non-empty value must be an absolute URI or the
    /// first RabbitMq access throws.
    /// </summary>
    public string? RabbitMqHostname { get; init; }
    public string? RabbitMqAuthUser { get; init; }
    public string? RabbitMqAuthSecret { get; init; }
}

public class OeRabbitMqConfig
{
    public string? Vhost { get; init; }
    public string? Hostname { get; init; }
    public string? AuthUser { get; init; }
    public string? AuthSecret { get; init; }
}

public class OeSearchConfig
{
    public string? ElasticUri { get; init; }
    public string? ElasticAuthUser { get; init; }
    public string? ElasticAuthSecret { get; init; }
}

public class OeAuthenticationConfig
{
    public string? ApiBaseUrl { get; init; }
    public string? ClientId { get; init; }
    public string? ClientSecret { get; init; }
    public int TokenRefreshBufferSeconds { get; init; }
}

/// <summary>
/// BaseAppConfig maps each member to a key segment, e.g. OeSterling reads
/// torrozo:data:redis:sterling, while any other cast value gives an empty segment.
/// </summary>
public enum CoreApp
{
    Platform = 0,
    Kortex = 10,
    Obelisk = 20,
    OeSterling = 30
}
