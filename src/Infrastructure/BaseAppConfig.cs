/*
 * Reads a JSON configuration string at construction into typed settings for data, storage,
 * messaging, search, authentication and event streaming, and hands out lazily built IRestme
 * clients made from those settings. Each setting key is looked up first under a segment named by
 * AppIdentifier and falls back to the shared key when that segment holds no usable value. The
 * Queue, Storage, Search, Analytics and EventStream clients are built on first successful read and
 * kept per instance. Cache instead shares one client per Redis connection string across every
 * instance in the process, through a static dictionary and a static lock. The path helpers forward
 * to an optional resolver and fall back to the raw relative path.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Extensions.Logging;
using TorroZo.Common.Helpers;
using TorroZo.Common.Infrastructure;
using TorroZo.Restme;

namespace TorroZo.Common.Infrastructure;

/// <summary>
/// Subclasses supply only DbCentreFullClassName and the constructor fills the rest. Each client
/// reads its settings object once, when it is built, so replacing DataConfig or another settings
/// object afterwards does not change a client that already exists.
/// </summary>
public abstract class BaseAppConfig : IAppConfig
{
    private readonly ILogger _logger;
    // Thread-safe dictionary to share Redis connections by connection string. With Redis only.
    private static readonly ConcurrentDictionary< string, IRestme> SharedRestInstances = new();
    /// <summary>
    /// Serialises client creation in Cache and disposal in DisposeAllSharedRedisConnections. Being
    /// static, it is shared by every subclass and instance, as is the dictionary above.
    /// </summary>
    private static readonly Lock LockObject = new();

    /// <summary>
    /// Per-instance client slots filled by the matching property. Null means the client is not
    /// built yet or its settings are missing.
    /// </summary>
    private IRestme _queue;
    private IRestme _cache;
    private IRestme _storage;
    private IRestme _search;
    private IRestme _analytics;
    private IRestme _eventStream;

    public abstract string DbCentreFullClassName { get; }
    /// <summary>
    /// DefaultTimeout for the Queue, Cache, Search, Analytics and EventStream clients. Storage uses
    /// StorageDefaultTimeout instead, which starts at 0. A change reaches only clients built after
    /// it.
    /// </summary>
    public int DataCacheDefaultTimeout { get; set; } = 500;
    /// <summary>
    /// JsonConfig must be assigned before PopulateCoreResourceConfig runs, because every key lookup
    /// reads it. A non-empty appIdentifier replaces the identifier derived from oeAppType, and an
    /// unlisted oeAppType throws ArgumentOutOfRangeException.
    /// </summary>
    protected BaseAppConfig(
        OeAppType oeAppType,
        string jsonConfig,
        ILogger logger = null,
        string appIdentifier = null,
        IOElitePathResolver pathResolver = null)
    {
        _logger = logger;
        JsonConfig = jsonConfig;
        PathResolver = pathResolver;
        PopulateCoreResourceConfig(oeAppType, appIdentifier);
    }
    public string JsonConfig { get; set; }
    public int StorageDefaultTimeout { get; set; }
    /// <summary>
    /// Stays null until the last step of PopulateCoreResourceConfig copies _logger into it. Each
    /// client receives whatever Logger holds at the moment it is built.
    /// </summary>
    public ILogger Logger { get; set; }
    
    public OeAppDataConfig DataConfig { get; set; }
    public OeAppStorageConfig StorageConfig { get; set; }
    public OeAppMessagesConfig MessagesConfig { get; set; }
    public OeAppSearchConfig SearchConfig { get; set; }
    public OeAppAuthConfig AuthConfig { get; set; }
    public OeAppEventStreamingConfig EventStreamingConfig { get; set; }

    // Path resolver for cross-platform support
    public IOElitePathResolver PathResolver { get; set; }

    // Application Identifier used for resource keys
    public string AppIdentifier { get; set; }
    
    public IRestme Queue
    {
        get
        {
            // A full connection string takes precedence. When it is present it is used as is, and
            // the hostname, vhost and credential fields are ignored.
            if (_queue == null && MessagesConfig?.Queues?.ConnectionString?.IsNotNullOrEmpty() == true)
            {
                _queue = new Rest(new RestConfig(RestMode.RabbitMQ)
                {
                    ConnectionString = MessagesConfig.Queues.ConnectionString,
                    DefaultTimeout = this.DataCacheDefaultTimeout
                }, logger: Logger);
                return _queue;
            }

            if (_queue == null && MessagesConfig?.Queues?.Hostname?.IsNotNullOrEmpty() == true)
            {
                // Read queue connection settings
                var rabbitHost = MessagesConfig.Queues.Hostname;
                var authKey = MessagesConfig.Queues.AuthKey ;
                var authSecret = MessagesConfig.Queues.AuthSecret;
                var vhost = MessagesConfig.Queues.VHost;
                // Parse hostname to handle cases where hostname might include port or full URL
                string parsedHost;
                int parsedPort;
                try
                {
                    var uri = new Uri(rabbitHost.Contains("://") ? rabbitHost : $"amqp://{rabbitHost}");
                    parsedHost = uri.Host;
                    parsedPort = uri.Port;
                }
                catch (UriFormatException ex)
                {
                    // Log the parsing error with context
                    Logger?.LogError(ex, "Invalid RabbitMQ hostname format: {Hostname}", rabbitHost);
                    // Nothing is cached on this path, so every later read parses the hostname
                    // again and logs the error again.
                    return null;
                }

                // Build connection string
                var connectionString = $"amqp://{Uri.EscapeDataString(authKey ?? "")}:{Uri.EscapeDataString(authSecret ?? "")}@{parsedHost}:{(parsedPort > 0 ? parsedPort : 5672)}/{vhost}";

                // Create and cache the connection
                _queue = new Rest(new RestConfig(RestMode.RabbitMQ)
                {
                    ConnectionString = connectionString,
                    DefaultTimeout = this.DataCacheDefaultTimeout,
                    AuthKey = authKey,
                    AuthSecret = authSecret,
                    InstanceName = vhost
                }, logger: Logger);
            }

            // Null when neither a connection string nor a hostname is configured. The checks then
            // run again on the next read.
            return _queue;
        }
    }
    public IRestme Cache
    {
        get
        {
            // The instance's own client is reused only while it is still registered in the shared
            // dictionary. After DisposeAllSharedRedisConnections clears the dictionary, this test
            // fails and a fresh client is looked up or built. With no Redis connection string, the
            // current value is returned, possibly null.
            if ((_cache != null && SharedRestInstances.Values.Contains(_cache))
                || this.DataConfig?.RedisConnectionString.IsNotNullOrEmpty() != true)
            {
                return _cache;
            }

            var redisConnectionString = this.DataConfig?.RedisConnectionString;
            // The key comes from the string's hash code, so instances with equal Redis connection
            // strings share one client. The raw string never appears in keys, in the log line
            // below or in GetRedisConnectionStats.
            var connectionKey = $"redis_{redisConnectionString?.GetHashCode()}";
            // Lock-free fast path for the usual case, where another instance has already
            // registered a client for this key.
            if (SharedRestInstances.TryGetValue(connectionKey, out var existingInstance))
            {
                _cache = existingInstance;
                return _cache;
            }

            // The scope holds the lock until the getter returns. Checking again inside it means
            // two threads that both miss the fast path still build only one client for the key.
            using var lockScope = LockObject.EnterScope();

            // Double-check locking pattern
            if (SharedRestInstances.TryGetValue(connectionKey, out existingInstance))
            {
                _cache = existingInstance;
                return _cache;
            }

            // Create new shared instance
            var newInstance = new Rest(
                redisConnectionString,
                new RestConfig(RestMode.Redis)
                {
                    DefaultTimeout = this.DataCacheDefaultTimeout
                },logger: Logger);

            // Registering the client is what lets the reuse test at the top of the getter pass on
            // later reads, for this instance and for others.
            SharedRestInstances[connectionKey] = newInstance;
            _cache = newInstance;

            Logger?.LogInformation("Created shared Redis Rest instance for connection hash {ConnectionHash}",
                redisConnectionString?.GetHashCode());

            return _cache;
        }
    }
    /// <summary>
    /// When the field is unset and no S3 string is configured, the conditional yields _storage
    /// itself (null), so the field stays null and the check runs again on the next read.
    /// </summary>
    public IRestme Storage => _storage ??=  StorageConfig?.S3ConnectionString.IsNotNullOrEmpty() == true
        ? new Rest(StorageConfig?.S3ConnectionString, new RestConfig(RestMode.S3) {DefaultTimeout = this.StorageDefaultTimeout}, logger: Logger)
        : _storage;
    /// <summary>
    /// Same lazy pattern as Storage. The OpenSearch URI is passed as the connection string,
    /// together with the key and secret.
    /// </summary>
    public IRestme Search => _search ??=  SearchConfig?.Uri.IsNotNullOrEmpty() == true
        ? new Rest(new RestConfig(RestMode.OpenSearch)
        {
            ConnectionString = SearchConfig.Uri,
            AuthKey = SearchConfig.AuthKey,
            AuthSecret = SearchConfig.AuthSecret,
            DefaultTimeout = this.DataCacheDefaultTimeout
        }, logger: Logger)
        : _search;
    /// <summary>
    /// Same lazy pattern, built from the ClickHouse connection string held in DataConfig.
    /// </summary>
    public IRestme Analytics => _analytics ??= DataConfig.ClickHouseConnectionString.IsNotNullOrEmpty()
        ? new Rest(new RestConfig(RestMode.Clickhouse)
        {
            ConnectionString = DataConfig.ClickHouseConnectionString,
            DefaultTimeout = this.DataCacheDefaultTimeout

        }, logger: Logger)
        : _analytics;
    public IRestme EventStream
    {
        get
        {
            // A client is built only when streaming is enabled and bootstrap servers are set.
            // Otherwise this returns the cached client, or null if none was ever built.
            if (_eventStream != null || EventStreamingConfig?.Enabled != true || !EventStreamingConfig.BootstrapServers.IsNotNullOrEmpty())
            {
                return _eventStream;
            }

            var connectionString = $"bootstrap.servers={EventStreamingConfig.BootstrapServers}";
            // Explicit mechanism and protocol settings win. With neither set, a non-blank AuthUser
            // selects PLAIN and SaslSsl. Without a user, both stay null and are passed to
            // RestConfig as null.
            var saslMechanism = EventStreamingConfig.SaslMechanism
                                ?? (!string.IsNullOrWhiteSpace(EventStreamingConfig.AuthUser) ? "PLAIN" : null);
            var securityProtocol = EventStreamingConfig.SecurityProtocol
                                   ?? (!string.IsNullOrWhiteSpace(EventStreamingConfig.AuthUser) ? "SaslSsl" : null);

            // Add authentication if provided
            if (!string.IsNullOrWhiteSpace(EventStreamingConfig.AuthUser))
            {
                // Example: servers b1:9092, user u and no explicit settings give
                // bootstrap.servers=b1:9092&sasl.mechanism=PLAIN&security.protocol=SaslSsl&sasl.username=u,
                // followed by the password parameter. Without a user, only the bootstrap.servers
                // part is sent.
                connectionString += $"&sasl.mechanism={saslMechanism}&security.protocol={securityProtocol}&sasl.username={EventStreamingConfig.AuthUser}&sasl.password={EventStreamingConfig.AuthPassword}";
            }

            // The credentials and the SASL choices are also set as separate RestConfig fields,
            // alongside the assembled connection string.
            return _eventStream = new Rest(new RestConfig(RestMode.EventStreaming)
            {
                ConnectionString = connectionString,
                DefaultTimeout = DataCacheDefaultTimeout,
                AuthKey = EventStreamingConfig.AuthUser,
                AuthSecret = EventStreamingConfig.AuthPassword,
                SaslMechanism = saslMechanism,
                SecurityProtocol = securityProtocol
            }, logger: Logger);
        }
    }

    
    /// <summary>
    /// Order matters here. AppIdentifier is settled first because every ResourceKey call embeds it,
    /// then each settings object is built from JSON lookups, and Logger is assigned last.
    /// </summary>
    private void PopulateCoreResourceConfig(OeAppType oeAppType, string appIdentifier = null)
    {
        // Set default AppIdentifier based on app type
        switch (oeAppType)
        {
            case OeAppType.Platform:
                AppIdentifier = "platform";
                break;
            case OeAppType.Kortex:
                AppIdentifier = "kortex";
                break;
            case OeAppType.Obelisk:
                AppIdentifier = "obelisk";
                break;
            case OeAppType.OeSterling:
                AppIdentifier = "oesterling";
                break;
            case OeAppType.OriginAuth:
                AppIdentifier = "originAuth";
                break;
            case OeAppType.Orion:
                AppIdentifier = "orion";
                break;
            case OeAppType.Apex:
                AppIdentifier = "apex";
                break;
            case OeAppType.GeneralWebApp:
            case OeAppType.GeneralWebApi:
            case OeAppType.GeneralConsoleApp:
            case OeAppType.GeneralMobileApp:
                // All four general app types share this identifier, so they all read the same
                // app-specific keys.
                AppIdentifier = "app";
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(oeAppType), oeAppType, null);
        }
        
        // Override with custom AppIdentifier if provided
        if (appIdentifier.IsNotNullOrEmpty())
        {
            // A custom identifier replaces the derived one for every key lookup that follows.
            AppIdentifier = appIdentifier;
        }
        
        // Build resource paths using root torrozo path with app-specific type
        DataConfig = new OeAppDataConfig()
        {
            MongoDbConnectionString = JsonConfigParser.GetStringValueOrEmpty(JsonConfig, ResourceKey("torrozo:data:mongodb")),
            RedisConnectionString = JsonConfigParser.GetStringValueOrEmpty(JsonConfig, ResourceKey("torrozo:data:redis")),
            ClickHouseConnectionString = JsonConfigParser.GetStringValueOrEmpty(JsonConfig, ResourceKey("torrozo:data:clickhouse"))
        };

        StorageConfig = new OeAppStorageConfig()
        {
            S3ConnectionString = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:storage:s3"))
        };

        // In the queue settings, the JSON name authUser fills AuthKey and authSecret fills
        // AuthSecret.
        MessagesConfig = new OeAppMessagesConfig()
        {
            Twilio = new OeTwilioConfig()
            {
                AccountSid = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:messages:twilio", "accountSid")),
                AuthToken = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:messages:twilio", "authToken")),
                DefaultSmsNumber = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:messages:twilio", "defaultSmsNumber")),
                DefaultCountryCode = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:messages:twilio", "defaultCountryCode"))
            },
            Queues = new OeQueuesConfig()
            {
                AuthSecret = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:messages:queues:rabbitmq", "authSecret")),
                AuthKey = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:messages:queues:rabbitmq", "authUser")),
                Hostname = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:messages:queues:rabbitmq", "hostname")),
                VHost = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:messages:queues:rabbitmq", "vhost")),
                ConnectionString = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:messages:queues:rabbitmq", "connectionString"))
            },
            Email = new OeEmailConfig()
            {
                SmtpHost = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:messages:email:smtp", "host")),
                SmtpPort = JsonConfigParser.GetValue<int>(JsonConfig, ResourceKey("torrozo:messages:email:smtp", "port"), 587),
                SmtpUsername = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:messages:email:smtp", "username")),
                SmtpPassword = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:messages:email:smtp", "password")),
                SmtpUseSsl = JsonConfigParser.GetValue<bool>(JsonConfig, ResourceKey("torrozo:messages:email:smtp", "useSsl"), true),
                FromEmail = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:messages:email:smtp", "fromEmail")),
                FromName = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:messages:email:smtp", "fromName"))
            }
        };
        
        SearchConfig = new OeAppSearchConfig()
        {
            Uri = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:search:opensearch", "uri")),
            AuthSecret = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:search:opensearch", "authSecret")),
            AuthKey = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:search:opensearch", "authUser")),
        };

        // Enabled is read as a bool, and it gates whether EventStream builds a client at all.
        EventStreamingConfig = new OeAppEventStreamingConfig()
        {
            Enabled = JsonConfigParser.GetValue<bool>(JsonConfig, ResourceKey("torrozo:streaming:kafka", "enabled")),
            BootstrapServers = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:streaming:kafka", "bootstrapServers")),
            AuthUser = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:streaming:kafka", "authUser")),
            AuthPassword = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:streaming:kafka", "authPassword")),
            SaslMechanism = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:streaming:kafka", "saslMechanism")),
            SecurityProtocol = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:streaming:kafka", "securityProtocol"))
        };

        // Core service authentication config.
        // Bound from torrozo:authentication:{AppIdentifier}:..., falling back to torrozo:authentication:...
        // Also reads underscore and alternate-casing key forms defensively.
        AuthConfig = new OeAppAuthConfig()
        {
            JwtSecret =
                JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:authentication", "jwtSecret")) ??
                JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:authentication", "jwt_secret")),
            JwksUrl =
                JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:authentication", "jwksUrl")) ??
                JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:authentication", "jwks_url")) ??
                JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:authentication", "jwksURL")),
            SigningKeySource =
                JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:authentication", "signingKeySource")) ??
                JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:authentication", "signing_key_source")),
            JwksCacheTtlSeconds =
                JsonConfigParser.GetValue<int?>(JsonConfig, ResourceKey("torrozo:authentication", "jwksCacheTtlSeconds")) ??
                JsonConfigParser.GetValue<int?>(JsonConfig, ResourceKey("torrozo:authentication", "jwks_cache_ttl_seconds")),
            AccessTokenExpirationMinutes = JsonConfigParser.GetValue<int>(JsonConfig, ResourceKey("torrozo:authentication", "accessTokenExpirationMinutes")),
            RefreshTokenExpirationDays = JsonConfigParser.GetValue<int>(JsonConfig, ResourceKey("torrozo:authentication", "refreshTokenExpirationDays")),
            Issuer = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:authentication", "issuer")),
            Audience = JsonConfigParser.GetValue<string>(JsonConfig, ResourceKey("torrozo:authentication", "audience"))
        };

        // Any client built before this point would receive a null logger, so this assignment must
        // stay the last step.
        Logger = _logger;
    }
    /// <summary>
    /// Returns a static snapshot of the number of shared clients and their hash-based keys, taken
    /// across all instances. It contains no connection strings.
    /// </summary>
    public static Dictionary<string, object> GetRedisConnectionStats()
    {
        return new Dictionary<string, object>
        {
            ["SharedInstanceCount"] = SharedRestInstances.Count,
            ["ConnectionKeys"] = SharedRestInstances.Keys.ToList()
        };
    }
    /// <summary>
    /// The app-specific key wins only when it holds a usable value. For example,
    /// torrozo:search:opensearch:orion:uri is used if non-blank, otherwise
    /// torrozo:search:opensearch:uri.
    /// </summary>
    private string ResourceKey(string rootPath, string setting)
    {
        // Resource key pattern: {rootPath}:{AppIdentifier}:{setting}
        // e.g., torrozo:messages:queues:rabbitmq:kortex:authSecret
        string appSpecificPath = $"{rootPath}:{AppIdentifier}:{setting}";
        // The fallback key is returned without checking that it exists. A setting missing at both
        // levels resolves to the shared key, and the JSON lookup decides what an absent value
        // yields.
        if (!HasConfigValue(appSpecificPath))
        {
            // Fallback to root path if app-specific path doesn't exist
            return $"{rootPath}:{setting}";
        }
        return appSpecificPath;
    }

    /// <summary>
    /// Variant that appends the identifier at the end, used for the data and storage keys. For
    /// example, an app identified as kortex checks torrozo:data:redis:kortex first and falls back
    /// to torrozo:data:redis.
    /// </summary>
    private string ResourceKey(string path)
    {
        // Resource key pattern: {path}:{AppIdentifier}
        // e.g., torrozo:data:mongodb:platform, torrozo:data:mongodb:kortex
        string appSpecificPath = $"{path}:{AppIdentifier}";
        if (!HasConfigValue(appSpecificPath))
        {
            // Fallback to root path if app-specific path doesn't exist
            return path;
        }
        return appSpecificPath;
    }

    /// <summary>
    /// Walks the colon-separated path through nested JSON objects and parses JsonConfig anew on
    /// every call. A missing property, a non-object partway along, a null or a blank string counts
    /// as absent. Numbers, booleans, objects and arrays count as present, including 0 and false.
    /// Empty or unparseable JSON gives false, which sends every key to its shared form.
    /// </summary>
    private bool HasConfigValue(string path)
    {
        if (StringExtensions.IsNullOrEmpty(JsonConfig))
        {
            return false;
        }
        try
        {
            using var document = System.Text.Json.JsonDocument.Parse(JsonConfig);
            var current = document.RootElement;
            foreach (var segment in path.Split(':'))
            {
                if (current.ValueKind != System.Text.Json.JsonValueKind.Object || !current.TryGetProperty(segment, out current))
                {
                    return false;
                }
            }
            return current.ValueKind switch
            {
                System.Text.Json.JsonValueKind.Undefined => false,
                System.Text.Json.JsonValueKind.String => !string.IsNullOrWhiteSpace(current.GetString()),
                System.Text.Json.JsonValueKind.Null => false,
                _ => true
            };
        }
        catch (System.Text.Json.JsonException)
        {
            return false;
        }
    }

    /// <summary>
    /// Gets a resolved path for the specified path type
    /// </summary>
    /// <param name="pathType">The type of path to resolve</param>
    /// <param name="relativePath">Relative path within the base folder (optional)</param>
    /// <returns>Platform-specific resolved path</returns>
    public string GetResolvedPath(TorroZoPathType pathType, string relativePath = "")
    {
        // Without a resolver, or when the resolver returns null, the relative path comes back
        // unchanged.
        return PathResolver?.ResolvePath(pathType, relativePath) ?? relativePath;
    }

    /// <summary>
    /// Ensures a directory exists for the specified path type
    /// </summary>
    /// <param name="pathType">The type of path</param>
    /// <param name="relativePath">Relative path within the base folder (optional)</param>
    /// <returns>The resolved directory path</returns>
    public string EnsureDirectory(TorroZoPathType pathType, string relativePath = "")
    {
        // Without a resolver, no directory is created. The result is just the value from
        // GetResolvedPath.
        return PathResolver?.EnsureDirectory(pathType, relativePath) ?? GetResolvedPath(pathType, relativePath);
    }

    /// <summary>
    /// Checks if a file exists in the specified path type
    /// </summary>
    /// <param name="pathType">The type of path</param>
    /// <param name="relativePath">Relative path to the file</param>
    /// <returns>True if the file exists, false otherwise</returns>
    public bool FileExists(TorroZoPathType pathType, string relativePath)
    {
        // Without a resolver, this checks the relative path itself, which File.Exists resolves
        // against the process's current directory.
        return PathResolver?.FileExists(pathType, relativePath) ?? System.IO.File.Exists(GetResolvedPath(pathType, relativePath));
    }

    /// <summary>
    /// Disposes all shared Redis connection instances
    /// This should be called during application shutdown
    /// </summary>
    public static void DisposeAllSharedRedisConnections()
    {
        // Takes the same lock as the build step in Cache, so no new shared client can be
        // registered while the set is being disposed.
        using var lockScope = LockObject.EnterScope();

        foreach (var instance in SharedRestInstances.Values)
        {
            try
            {
                // A failing Dispose is swallowed so that the remaining clients are still disposed.
                instance.Dispose();
            }
            catch (Exception)
            {
                // Ignore errors and continue with other instances
            }
        }
        // Once the dictionary is cleared, each instance's Cache getter rebuilds on its next read,
        // because its old client is no longer registered.
        SharedRestInstances.Clear();
    }
}

/// <summary>
/// Init-only settings objects, filled once by PopulateCoreResourceConfig. To change a value, the
/// whole object must be replaced.
/// </summary>
public class OeAppDataConfig
{
    public string MongoDbConnectionString { get; init; }
    public string RedisConnectionString { get; init; }
    public string ClickHouseConnectionString { get; init; }
}

public class OeAppStorageConfig
{
    public string S3ConnectionString { get; init; }
}

public class OeAppMessagesConfig
{
    public OeTwilioConfig Twilio { get; init; }
    public OeQueuesConfig Queues { get; init; }
    public OeEmailConfig Email { get; init; }
}

public class OeEmailConfig
{
    public string SmtpHost { get; init; }
    public int SmtpPort { get; init; }
    public string SmtpUsername { get; init; }
    public string SmtpPassword { get; init; }
    public bool SmtpUseSsl { get; init; }
    public string FromEmail { get; init; }
    public string FromName { get; init; }
}

public class OeTwilioConfig
{
    public string AccountSid { get; init; }
    public string AuthToken { get; init; }
    public string DefaultSmsNumber { get; init; }
    public string DefaultCountryCode { get; init; }
}

public class OeQueuesConfig
{
    public string VHost { get; init; }
    public string Hostname { get; init; }
    public string AuthKey { get; init; }
    public string AuthSecret { get; init; }
    public string ConnectionString { get; init; }
}

public class OeAppSearchConfig
{
    public string Uri { get; init; }
    public string AuthKey { get; init; }
    public string AuthSecret { get; init; }
}

/// <summary>
/// JwksCacheTtlSeconds is nullable and stays null when neither key form is set, unlike the two
/// plain int expiration fields.
/// </summary>
public class OeAppAuthConfig
{
    public string Issuer { get; init; }
    public string Audience { get; init; }
    public int AccessTokenExpirationMinutes { get; init; }
    public int RefreshTokenExpirationDays { get; init; }
    public string JwtSecret { get; init; }

    public string JwksUrl { get; init; }

    public string SigningKeySource { get; init; }

    public int? JwksCacheTtlSeconds { get; init; }
}

/// <summary>
/// Unlike the other settings types, its properties are settable, and the three credential and
/// server strings start empty when an instance is created without them.
/// </summary>
public class OeAppEventStreamingConfig
{
    public bool Enabled { get; set; }
    public string BootstrapServers { get; set; } = string.Empty;
    public string AuthUser { get; set; } = string.Empty;
    public string AuthPassword { get; set; } = string.Empty;
    public string SaslMechanism { get; set; }
    public string SecurityProtocol { get; set; }
}
