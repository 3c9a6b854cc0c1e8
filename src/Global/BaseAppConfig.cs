using TorroZo.Common.Helpers;
using TorroZo.Common.Infrastructure;
using TorroZo.Restme;
using Newtonsoft.Json;
using Microsoft.Extensions.Logging;
using System.Collections.Concurrent;

namespace TorroZo.Common.Global;

/// <summary>Base configuration. Parses JSON config once at construction and creates the
/// infrastructure Rest clients lazily on first access.</summary>
public abstract class BaseAppConfig : IAppConfig
{
    /// <summary>Process-wide registry of shared Redis Rest instances keyed by connection hash.</summary>
    private static readonly ConcurrentDictionary<string, Rest> SharedRestInstances = new();
    /// <summary>
    /// Guards the slow path of RedisCache and the teardown in DisposeAllSharedRedisConnections, so
    /// creation and disposal of shared instances never overlap.
    /// </summary>
    private static readonly Lock LockObject = new();

    /// <summary>
    /// Held only until PopulateCoreResourceConfig copies it into the public Logger property.
    /// </summary>
    private readonly ILogger? _logger;

    // ── Lazy Rest singletons for infrastructure connections ───────────────────
    private Rest? _rabbitMq;
    /// <summary>
    /// Points at an entry in SharedRestInstances; it is looked up again once that entry is disposed.
    /// </summary>
    private Rest? _cache;
    private Rest? _storage;

    // ── Public configuration properties ──────────────────────────────────────

    /// <summary>Microsoft ILogger injected at construction time. Null when not provided.</summary>
    public ILogger? Logger { get; set; }

    public OeDataConfig? DataConfig { get; set; }
    public OeStorageConfig? StorageConfig { get; set; }
    public OeMessagesConfig? MessagesConfig { get; set; }
    public OeSearchConfig? SearchConfig { get; set; }
    public OeAuthenticationConfig? AuthenticationConfig { get; set; }
    public TorroZoPathResolver? PathResolver { get; set; }
    public string? JsonConfig { get; set; }

    /// <summary>Default request timeout (ms) for the storage Rest instance.</summary>
    public int StorageDefaultTimeout { get; set; }

    /// <summary>Default request timeout (ms) for the shared Redis Rest instance.</summary>
    public int DataCacheDefaultTimeout { get; set; } = 500;

    // ── Infrastructure services — lazy initialized ────────────────────────────

    /// <summary>RabbitMQ Rest client. Created on first access.</summary>
    public Rest RabbitMq
    {
        get
        {
            // Built only when a hostname is configured; otherwise null is stored and the check
            // runs again on the next access. The timeout comes from DataCacheDefaultTimeout, not a
            // queue-specific setting. There is no lock, so concurrent first reads may each
            // construct a client.
            _rabbitMq ??= MessagesConfig?.Queues?.RabbitMqHostname.IsNotNullOrEmpty() == true
                            ? new Rest(
                                new Uri(MessagesConfig!.Queues!.RabbitMqHostname!),
                                MessagesConfig.Queues.RabbitMqVhost,
                                new RestConfig
                                {
                                    DefaultTimeout = DataCacheDefaultTimeout,
                                    OperationMode = RestMode.RabbitMqClient,
                                    RestKey = MessagesConfig.Queues.RabbitMqAuthUser,
                                    RestSecret = MessagesConfig.Queues.RabbitMqAuthSecret
                                },
                                Logger)
                            : null;
            // Returns null when no hostname is configured, despite the non-nullable property type.
            return _rabbitMq!;
        }
    }

    /// <summary>Redis cache Rest client backed by a process-wide shared instance.</summary>
    public Rest RedisCache
    {
        get
        {
            // A cached instance that is not disposed is returned before any config is read, so
            // later changes to DataConfig do not swap the client for this config object.
            if (_cache is { Initialized: true }) return _cache;
            // Without a Redis connection string the getter returns null even though the property
            // type is non-nullable; callers must check for null.
            if (DataConfig?.RedisConnectionString.IsNotNullOrEmpty() != true) return null!;

            string connStr = DataConfig.RedisConnectionString;

            // Fast path — already initialized in a previous call
            if (SharedRestInstances.TryGetValue($"redis_{connStr.GetHashCode()}", out Rest? existing))
            {
                _cache = existing;
                return _cache;
            }

            // Slow path — initialize under lock
            using (LockObject.EnterScope())
            {
                // Checked again under the lock because another thread may have added the entry
                // after the unlocked lookup and before this thread took the lock. This ensures one
                // shared instance per key.
                if (SharedRestInstances.TryGetValue($"redis_{connStr.GetHashCode()}", out existing))
                {
                    _cache = existing;
                    return _cache;
                }

                // Created only while holding the lock, so concurrent first callers for the same
                // connection string never build two Redis clients.
                var rest = new Rest(
                    connStr,
                    new RestConfig
                    {
                        DefaultTimeout = DataCacheDefaultTimeout,
                        OperationMode = RestMode.RedisCacheClient
                    },
                    Logger);

                // The key is built from string.GetHashCode, which .NET randomizes per process.
                // Keys therefore match only within one process, and two connection strings whose
                // hashes collide would share one instance.
                SharedRestInstances[$"redis_{connStr.GetHashCode()}"] = rest;
                _cache = rest;
                Logger?.LogInformation(
                    "Created shared Redis Rest instance for connection hash {ConnectionHash}",
                    connStr.GetHashCode());
            }

            // Every path out of the lock leaves _cache set to the registered instance.
            return _cache;
        }
    }

    /// <summary>S3 / object-storage Rest client.</summary>
    public Rest Storage
    {
        get
        {
            // Built only when an S3 connection string is present. This is not thread-synchronized,
            // and StorageDefaultTimeout defaults to 0 unless set before first access.
            _storage ??= StorageConfig?.S3StorageConnectionString.IsNotNullOrEmpty() == true
                            ? new Rest(
                                StorageConfig!.S3StorageConnectionString,
                                new RestConfig
                                {
                                    DefaultTimeout = StorageDefaultTimeout,
                                    OperationMode = RestMode.S3StorageClient
                                },
                                Logger)
                            : null!;
            // Returns null when no S3 connection string is configured.
            return _storage!;
        }
    }

    // ── Constructor ───────────────────────────────────────────────────────────

    /// <summary>
    /// Creates and populates config from <paramref name="jsonConfig"/>.
    /// </summary>
    /// <param name="coreApp">The TorroZo core application this config belongs to.</param>
    /// <param name="jsonConfig">Raw JSON configuration content.</param>
    /// <param name="logger">Optional Microsoft ILogger.</param>
    protected BaseAppConfig(CoreApp coreApp, string jsonConfig, ILogger? logger = null)
    {
        // Stored first because PopulateCoreResourceConfig publishes it to Logger at the end.
        _logger = logger;
        JsonConfig = jsonConfig;
        // Runs during base construction, before any derived constructor body, so derived classes
        // cannot alter JsonConfig beforehand.
        PopulateCoreResourceConfig(coreApp);
    }

    /// <summary>
    /// Reads the JSON config and populates all sub-config properties.
    /// </summary>
    private void PopulateCoreResourceConfig(CoreApp coreApp)
    {
        // Selects the per-app segment of the data and storage keys, e.g. Kortex reads
        // "torrozo:data:redis:kortex". An unmapped value yields an empty segment, e.g.
        // "torrozo:data:redis:".
        string app = coreApp switch
        {
            CoreApp.Platform => "platform",
            CoreApp.Kortex => "kortex",
            CoreApp.Obelisk => "obelisk",
            CoreApp.OeSterling => "sterling",
            _ => ""
        };

        // Uses GetStringValueOrEmpty, unlike the other sections, so the connection strings take
        // that method's fallback for missing keys.
        DataConfig = new OeDataConfig
        {
            MongoDbConnectionString = JsonConfigParser.GetStringValueOrEmpty(
                                                          JsonConfig!, $"torrozo:data:mongodb:{app}"),
            RedisConnectionString = JsonConfigParser.GetStringValueOrEmpty(
                                                          JsonConfig!, $"torrozo:data:redis:{app}")
        };
        // The storage key is per app, while the messaging and search keys below are shared by all
        // apps.
        StorageConfig = new OeStorageConfig
        {
            S3StorageConnectionString = JsonConfigParser.GetValue<string>(
                                                             JsonConfig!, $"torrozo:storage:s3:{app}")
        };
        MessagesConfig = new OeMessagesConfig
        {
            Twilio = new OeTwilioConfig
            {
                AccountSid = JsonConfigParser.GetValue<string>(
                                                                 JsonConfig!, "torrozo:messages:twilio:accountSid"),
                AuthToken = JsonConfigParser.GetValue<string>(
                                                                 JsonConfig!, "torrozo:messages:twilio:authToken"),
                DefaultCountryCode = JsonConfigParser.GetValue<string>(
                                                                 JsonConfig!, "torrozo:messages:twilio:defaultCountryCode"),
                DefaultSmsNumber = JsonConfigParser.GetValue<string>(
                                                                 JsonConfig!, "torrozo:messages:twilio:defaultSmsNumber")
            },
            Queues = new OeQueuesConfig
            {
                RabbitMqAuthSecret = JsonConfigParser.GetValue<string>(
                                                                 JsonConfig!, "torrozo:messages:queues:rabbitmq:authSecret"),
                RabbitMqAuthUser = JsonConfigParser.GetValue<string>(
                                                                 JsonConfig!, "torrozo:messages:queues:rabbitmq:authUser"),
                RabbitMqHostname = JsonConfigParser.GetValue<string>(
                                                                 JsonConfig!, "torrozo:messages:queues:rabbitmq:hostname"),
                RabbitMqVhost = JsonConfigParser.GetValue<string>(
                                                                 JsonConfig!, "torrozo:messages:queues:rabbitmq:vhost")
            }
        };

        SearchConfig = new OeSearchConfig
        {
            ElasticUri = JsonConfigParser.GetValue<string>(
                                                                JsonConfig!, "torrozo:search:elastic:uri"),
            ElasticAuthSecret = JsonConfigParser.GetValue<string>(
                                                                 JsonConfig!, "torrozo:search:elastic:authSecret"),
            ElasticAuthUser = JsonConfigParser.GetValue<string>(
                                                                 JsonConfig!, "torrozo:search:elastic:authUser")
        };

        // Logger stays null until this point, so the lazy clients must not be accessed earlier
        // during construction.
        Logger = _logger;
    }

    // ── Helpers ───────────────────────────────────────────────────────────────

    /// <summary>Returns the fully-qualified filesystem path for the given TorroZo path type.</summary>
    public string GetResolvedPath(TorroZoPathType pathType, string relativePath = "")
        => PathResolver?.ResolvePath(pathType, relativePath) ?? relativePath;

    /// <summary>Returns the path and ensures the directory exists.</summary>
    public string EnsureDirectory(TorroZoPathType pathType, string relativePath = "")
        => PathResolver?.EnsureDirectory(pathType, relativePath) ?? GetResolvedPath(pathType, relativePath);

    /// <summary>Checks whether a resolved file exists.</summary>
    public bool FileExists(TorroZoPathType pathType, string relativePath)
        => PathResolver?.FileExists(pathType, relativePath)
           ?? File.Exists(GetResolvedPath(pathType, relativePath));

    /// <summary>Returns diagnostic statistics about shared Redis connections.</summary>
    public static Dictionary<string, object> GetRedisConnectionStats() =>
        new()
        {
            ["SharedInstanceCount"] = SharedRestInstances.Count,
            ["ConnectionKeys"] = SharedRestInstances.Keys.ToList()
        };

    /// <summary>Disposes all shared Redis connections.</summary>
    public static void DisposeAllSharedRedisConnections()
    {
        // Taking the same lock as RedisCache creation keeps a new instance from being added
        // mid-teardown.
        using (LockObject.EnterScope())
        {
            foreach (var instance in SharedRestInstances.Values)
            {
                // One failing Dispose must not stop the remaining instances from being disposed or
                // the registry from being cleared.
                try { instance.Dispose(); }
                catch (Exception) { /* swallow in teardown */ }
            }

            // After clearing, the next RedisCache access creates a fresh instance.
            SharedRestInstances.Clear();
        }
    }
}
