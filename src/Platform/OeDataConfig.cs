/*
 * Plain holders for the configuration sections that BaseAppConfig fills from JSON. Every property
 * is a settable value with no logic of its own.
 */
namespace TorroZo.Common.Platform;

public class OeDataConfig
{
    /// <summary>
    /// The null-forgiving initializer still stores null, so each value stays null until set.
    /// BaseAppConfig replaces it with whatever JsonConfigParser returns.
    /// </summary>
    public string? MongoDbConnectionString { get; set; } = null!;
    public string? RedisConnectionString { get; set; } = null!;
}

public class OeStorageConfig
{
    public string? S3StorageConnectionString { get; set; } = null!;
}

public class OeMessagesConfig
{
    /// <summary>
    /// Starts null. Code reading Twilio or Queues on an instance not built by BaseAppConfig must
    /// check for null, as the RabbitMq property does with ?.
    /// </summary>
    public OeTwilioConfig Twilio { get; set; } = null!;
    public OeQueuesConfig Queues { get; set; } = null!;
}

public class OeTwilioConfig
{
    public string AccountSid { get; set; } = null!;
    public string AuthToken { get; set; } = null!;
    public string? DefaultSmsNumber { get; set; } = null!;
    public string? DefaultCountryCode { get; set; } = null!;
}

public class OeQueuesConfig
{
    /// <summary>
    /// Declared non-nullable but also initialized to null, so it can still be null at run time.
    /// </summary>
    public string RabbitMqVhost { get; set; } = null!;
    public string? RabbitMqHostname { get; set; } = null!;
    public string? RabbitMqAuthUser { get; set; } = null!;
    public string? RabbitMqAuthSecret { get; set; } = null!;
}

public class OeRabbitMqConfig
{
    public string Vhost { get; set; }
    public string? Hostname { get; set; }
    public string? AuthUser { get; set; }
    public string AuthSecret { get; set; }
}

public class OeSearchConfig
{
    public string? ElasticUri { get; set; } = null!;
    public string? ElasticAuthUser { get; set; } = null!;
    public string? ElasticAuthSecret { get; set; } = null!;
}

public class OeAuthenticationConfig
{
    public string ApiBaseUrl { get; set; }
    public string ClientId { get; set; }
    public string? ClientSecret { get; set; }
    /// <summary>
    /// Defaults to 0 when not set.
    /// </summary>
    public int TokenRefreshBufferSeconds { get; set; }
}
