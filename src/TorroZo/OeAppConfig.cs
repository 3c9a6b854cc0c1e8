/*
 * Builds an application's connection settings from one JSON string and hands out lazily created
 * Rest clients for RabbitMQ, Redis and storage. The constructor picks a key prefix from the
 * application type and reads each setting through JsonConfigParser into init-only settings
 * objects; the client getters read those objects on first access. Redis clients are shared
 * process-wide through a static map keyed by a hash of the connection string, guarded by one
 * static lock that the static dispose method also takes, while RabbitMQ and storage clients belong
 * to one config instance. Path helpers defer to an optional resolver and fall back to the raw
 * relative path.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;
using TorroZo.Common.Helpers;
using TorroZo.Common.Infrastructure;

namespace TorroZo;

/// <summary>
/// Subclasses supply the app type and JSON through the protected constructor. AuthenticationConfig
/// and PathResolver are not set here, so they stay null unless assigned afterwards, and the path
/// helpers then use their fallbacks.
/// </summary>
public abstract class BaseAppConfig : IAppConfig
{
    private readonly ILogger _logger;
    /// <summary>
    /// Per-instance lazy clients; each stays null until its getter finds a non-empty setting.
    /// </summary>
    private Rest _rabbitMq;
    private Rest _redisCache;

    // Thread-safe shared Rest instances for Redis connections
    private static readonly ConcurrentDictionary<string, Rest> SharedRestInstances = new();
    /// <summary>
    /// Serializes creation in RedisCache and clearing in DisposeAllSharedRedisConnections; the
    /// first TryGetValue in RedisCache reads the map without it.
    /// </summary>
    private static readonly Lock LockObject = new();
    private Rest _storage;
    /// <summary>
    /// Timeout given to both the Redis and RabbitMQ clients. The getters read it only when they
    /// first build a client, so a change made before first access takes effect and one made after
    /// does not.
    /// </summary>
    public int DataCacheDefaultTimeout { get; set; } = 500;
    public ILogger Logger { get; set; }
    public OeDataConfig DataConfig { get; set; }
    public OeStorageConfig StorageConfig { get; set; }
    public OeMessagesConfig MessagesConfig { get; set; }
    public OeSearchConfig SearchConfig { get; set; }
    public OeAuthenticationConfig AuthenticationConfig { get; set; }
    public IOElitePathResolver PathResolver { get; set; }

    public string JsonConfig { get; set; }
    /// <summary>
    /// Storage client timeout, read the same way as DataCacheDefaultTimeout; 0 unless set.
    /// </summary>
    public int StorageDefaultTimeout { get; set; } = 0;

    /// <summary>
    /// Settings are parsed eagerly here, but no client is created until its getter is read.
    /// </summary>
    protected BaseAppConfig(OeAppType oeAppType, string jsonConfig, ILogger logger = null)
    {
        _logger = logger;
        JsonConfig = jsonConfig;
        PopulateCoreResourceConfig(oeAppType);
    }

    private void PopulateCoreResourceConfig(OeAppType oeAppType)
    {
        // Selects the per-application section of the JSON. All four General types share the "app"
        // section, for example "torrozo:data:redis:app".
        string configPrefix = string.Empty;
        // For example Kortex reads MongoDB from "torrozo:data:mongodb:kortex" and the RabbitMQ
        // host from "torrozo:messages:queues:rabbitmq:kortex:hostname".
        switch (oeAppType)
        {
            case OeAppType.Platform:
                configPrefix = "platform";
                break;
            case OeAppType.Kortex:
                configPrefix = "kortex";
                break;
            case OeAppType.Obelisk:
                configPrefix = "obelisk";
                break;
            case OeAppType.OeSterling:
                configPrefix = "oesterling";
                break;
            case OeAppType.GeneralWebApp:
            case OeAppType.GeneralWebApi:
            case OeAppType.GeneralConsoleApp:
            case OeAppType.GeneralMobileApp:
                configPrefix = "app";
                break;
            // Any value without a case, including a cast integer, lands here, so construction
            // throws before any setting is read.
            default:
                throw new ArgumentOutOfRangeException(nameof(oeAppType), oeAppType, null);
        }

        // MongoDB and Redis use the OrEmpty reader while the rest use GetValue<string>; the
        // getters below treat null and empty alike, so a missing key leaves that client null.
        DataConfig = new OeDataConfig
        {
            MongoDbConnectionString = JsonConfigParser.GetStringValueOrEmpty(
                JsonConfig,
                $"torrozo:data:mongodb:{configPrefix}"
            ),
            RedisConnectionString = JsonConfigParser.GetStringValueOrEmpty(
                JsonConfig,
                $"torrozo:data:redis:{configPrefix}"
            ),
        };

        StorageConfig = new OeStorageConfig
        {
            S3StorageConnectionString = JsonConfigParser.GetValue<string>(
                JsonConfig,
                $"torrozo:storage:s3:{configPrefix}"
            ),
        };

        // Twilio keys carry no prefix, so every app type reads the same account; only the queue
        // settings are per-app.
        MessagesConfig = new OeMessagesConfig
        {
            Twilio = new OeTwilioConfig
            {
                AccountSid = JsonConfigParser.GetValue<string>(
                    JsonConfig,
                    $"torrozo:messages:twilio:accountSid"
                ),
                AuthToken = JsonConfigParser.GetValue<string>(
                    JsonConfig,
                    $"torrozo:messages:twilio:authToken"
                ),
                DefaultCountryCode = JsonConfigParser.GetValue<string>(
                    JsonConfig,
                    $"torrozo:messages:twilio:defaultCountryCode"
                ),
                DefaultSmsNumber = JsonConfigParser.GetValue<string>(
                    JsonConfig,
                    $"torrozo:messages:twilio:defaultSmsNumber"
                ),
            },
            Queues = new OeQueuesConfig
            {
                RabbitMqAuthSecret = JsonConfigParser.GetValue<string>(
                    JsonConfig,
                    $"torrozo:messages:queues:rabbitmq:{configPrefix}:authSecret"
                ),
                RabbitMqAuthUser = JsonConfigParser.GetValue<string>(
                    JsonConfig,
                    $"torrozo:messages:queues:rabbitmq:{configPrefix}:authUser"
                ),
                RabbitMqHostname = JsonConfigParser.GetValue<string>(
                    JsonConfig,
                    $"torrozo:messages:queues:rabbitmq:{configPrefix}:hostname"
                ),
                RabbitMqVhost = JsonConfigParser.GetValue<string>(
                    JsonConfig,
                    $"torrozo:messages:queues:rabbitmq:{configPrefix}:vhost"
                ),
            },
        };

        // Elastic settings are only stored; nothing in this class builds a client from them.
        SearchConfig = new OeSearchConfig
        {
            ElasticUri = JsonConfigParser.GetValue<string>(
                JsonConfig,
                $"torrozo:search:elastic:{configPrefix}:uri"
            ),
            ElasticAuthSecret = JsonConfigParser.GetValue<string>(
                JsonConfig,
                $"torrozo:search:elastic:{configPrefix}:authSecret"
            ),
            ElasticAuthUser = JsonConfigParser.GetValue<string>(
                JsonConfig,
                $"torrozo:search:elastic:{configPrefix}:authUser"
            ),
        };
        // Set last so Logger holds the constructor's logger; each Rest client takes whatever
        // Logger holds when it is first built.
        Logger = _logger;
    }

    public Rest RabbitMq
    {
        get
        {
            // Builds once per config; while the hostname is null or empty the getter returns null
            // and checks again on the next read. The hostname must parse as an absolute URI or the
            // Uri constructor throws.
            if (
                _rabbitMq == null
                && MessagesConfig?.Queues?.RabbitMqHostname is { } configHostname
                && configHostname.IsNotNullOrEmpty()
            )
            {
                // The vhost goes to the client directly, the user and secret as RestKey and
                // RestSecret, and the timeout comes from DataCacheDefaultTimeout.
                _rabbitMq = new Rest(
                    hostMachine: new Uri(MessagesConfig?.Queues?.RabbitMqHostname),
                    virtualHost: MessagesConfig?.Queues?.RabbitMqVhost,
                    config: new RestConfig
                    {
                        DefaultTimeout = DataCacheDefaultTimeout,
                        OperationMode = RestMode.RabbitMq,
                        RestKey = MessagesConfig?.Queues?.RabbitMqAuthUser,
                        RestSecret = MessagesConfig?.Queues?.RabbitMqAuthSecret,
                    },
                    logger: Logger
                );
            }

            return _rabbitMq;
        }
    }

    public Rest RedisCache
    {
        get
        {
            // Unlike the other getters, this one also re-enters when the held instance exists but
            // reports Initialized false, and then looks up the shared map again.
            if (
                _redisCache is not { Initialized: true }
                && DataConfig?.RedisConnectionString is { } connectionString
                && connectionString.IsNotNullOrEmpty()
            )
            {
                // Create a connection hash for sharing Rest instances
                var connectionHash = $"redis_{connectionString?.GetHashCode()}";

                // Try to get existing shared instance
                if (SharedRestInstances.TryGetValue(connectionHash, out var sharedInstance))
                {
                    // Any config in the process whose Redis string hashes to the same key gets
                    // this same object, so disposing it affects all of them.
                    _redisCache = sharedInstance;
                    return _redisCache;
                }

                // Thread-safe creation of shared Rest instance
                lock (LockObject)
                {
                    // Double-check pattern
                    if (SharedRestInstances.TryGetValue(connectionHash, out sharedInstance))
                    {
                        // Checked again under the lock so two threads that both missed above
                        // create one instance, not two.
                        _redisCache = sharedInstance;
                        return _redisCache;
                    }

                    // Create new shared Rest instance
                    var newInstance = new Rest(
                        connectionString: connectionString,
                        config: new RestConfig
                        {
                            DefaultTimeout = DataCacheDefaultTimeout,
                            OperationMode = RestMode.Redis,
                        },
                        logger: Logger
                    );

                    // Store in shared dictionary
                    SharedRestInstances[connectionHash] = newInstance;
                    // The shared map holds the instance for disposal; this field only caches a
                    // reference to it.
                    _redisCache = newInstance;

                    // Log the sharing for debugging
                    Logger?.LogInformation(
                        "Created shared Redis Rest instance for connection hash {ConnectionHash}",
                        connectionString?.GetHashCode()
                    );
                }
            }

            // Null when no Redis string is configured.
            return _redisCache;
        }
    }

    public Rest Storage
    {
        get
        {
            // Same lazy rule as RabbitMq: built once per config from the S3 string with
            // StorageDefaultTimeout, and null while that string is missing.
            if (
                _storage == null
                && StorageConfig?.S3StorageConnectionString is { } connectionString
                && connectionString.IsNotNullOrEmpty()
            )
            {
                _storage = new Rest(
                    connectionString,
                    config: new RestConfig
                    {
                        DefaultTimeout = StorageDefaultTimeout,
                        OperationMode = RestMode.Storage,
                    },
                    logger: Logger
                );
            }

            return _storage;
        }
    }

    /// <summary>
    /// With no resolver, or a resolver that returns null, the relative path comes back unchanged.
    /// </summary>
    public string GetResolvedPath(TorroZoPathType pathType, string relativePath = "") =>
        PathResolver?.ResolvePath(pathType, relativePath) ?? relativePath;

    /// <summary>
    /// Without a resolver no directory is created; only the path from GetResolvedPath is returned.
    /// </summary>
    public string EnsureDirectory(TorroZoPathType pathType, string relativePath = "") =>
        PathResolver?.EnsureDirectory(pathType, relativePath) ?? GetResolvedPath(pathType, relativePath);

    /// <summary>
    /// The File.Exists fallback runs only when no resolver is set, and the runtime resolves the
    /// unchanged relative path against the current working directory.
    /// </summary>
    public bool FileExists(TorroZoPathType pathType, string relativePath) =>
        PathResolver?.FileExists(pathType, relativePath) ?? File.Exists(GetResolvedPath(pathType, relativePath));
    
    /// <summary>
    /// Get statistics about shared Redis connections for monitoring and debugging
    /// </summary>
    public static Dictionary<string, object> GetRedisConnectionStats()
    {
        // Count and keys come from the process-wide map, so they cover every config instance, not
        // just one.
        return new Dictionary<string, object>
        {
            ["SharedInstanceCount"] = SharedRestInstances.Count,
            ["ConnectionKeys"] = SharedRestInstances.Keys.ToList(),
        };
    }

    /// <summary>
    /// Dispose all shared Redis connections - useful for graceful shutdown
    /// </summary>
    public static void DisposeAllSharedRedisConnections()
    {
        // Takes the same lock as RedisCache creation so no instance is added to the map during the
        // loop.
        lock (LockObject)
        {
            foreach (var instance in SharedRestInstances.Values)
            {
                // An exception from one Dispose is discarded so the loop still reaches the
                // remaining instances and the map is cleared.
                try
                {
                    instance.Dispose();
                }
                catch (Exception)
                {
                }
            }

            // Fields in existing configs still reference the disposed objects; RedisCache replaces
            // one only when its Initialized reads false.
            SharedRestInstances.Clear();
        }
    }
}

/// <summary>
/// Init-only, so values are fixed once PopulateCoreResourceConfig has built the object.
/// </summary>
public class OeDataConfig
{
    public string MongoDbConnectionString { get; init; }
    public string RedisConnectionString { get; init; }
}

public class OeStorageConfig
{
    public string S3StorageConnectionString { get; init; }
}

public class OeMessagesConfig
{
    public OeTwilioConfig Twilio { get; init; }
    public OeQueuesConfig Queues { get; init; }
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
    public string RabbitMqVhost { get; init; }
    public string RabbitMqHostname { get; init; }
    public string RabbitMqAuthUser { get; init; }
    public string RabbitMqAuthSecret { get; init; }
}

public class OeRabbitMqConfig
{
    public string Vhost { get; init; }
    public string Hostname { get; init; }
    public string AuthUser { get; init; }
    public string AuthSecret { get; init; }
}

public class OeSearchConfig
{
    public string ElasticUri { get; init; }
    public string ElasticAuthUser { get; init; }
    public string ElasticAuthSecret { get; init; }
}

/// <summary>
/// BaseAppConfig never fills this; values come from whatever code assigns AuthenticationConfig.
/// </summary>
public class OeAuthenticationConfig
{
    public string ApiBaseUrl { get; init; }
    public string ClientId { get; init; }
    public string ClientSecret { get; init; }
    public int TokenRefreshBufferSeconds { get; init; }
}

/// <summary>
/// Logger and PathResolver are read-only through this interface, though BaseAppConfig gives them
/// public setters.
/// </summary>
public interface IAppConfig
{
    OeDataConfig DataConfig { get; set; }
    OeStorageConfig StorageConfig { get; set; }
    OeMessagesConfig MessagesConfig { get; set; }
    OeSearchConfig SearchConfig { get; set; }
    OeAuthenticationConfig AuthenticationConfig { get; set; }
    ILogger Logger { get; }
    Rest RabbitMq { get; }
    Rest RedisCache { get; }
    Rest Storage { get; }
    IOElitePathResolver PathResolver { get; }
}

/// <summary>
/// Only the first eight members have a prefix in PopulateCoreResourceConfig, and the four General
/// values share "app".
/// </summary>
public enum OeAppType
{
    Platform = 0,
    Kortex = 10,
    Obelisk = 20,
    OeSterling = 30,
    GeneralWebApp = 100,
    GeneralWebApi = 101,
    GeneralConsoleApp = 200,
    GeneralMobileApp = 300,
    /// <summary>
    /// These three have no case in PopulateCoreResourceConfig, so constructing a BaseAppConfig with
    /// them throws.
    /// </summary>
    OriginAuth = 400,
    Orion = 410,
    Apex = 420,
}
