// Stand-in for the maker's data framework (TorroZo.Restme), which can't be had. Rest here keeps its
// queues and caches in process: a queue keeps the JSON of each message, a cache is a key/value
// store keyed by the query object's JSON and shared by every Rest on the same connection string.
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;
using TorroZo.Restme.Utils;

namespace TorroZo.Restme;

public enum RestMode
{
    MessageQueue,
    RabbitMq = MessageQueue,
    RabbitMqClient = MessageQueue,
    QueueAccess = MessageQueue,
    Cache,
    Redis = Cache,
    RedisCacheClient = Cache,
    CacheAccess = Cache,
    Storage,
    S3StorageClient = Storage,
    S3StorageAccess = Storage
}

public class RestConfig
{
    public int DefaultTimeout { get; set; }
    public RestMode OperationMode { get; set; }
    public string RestKey { get; set; }
    public string RestSecret { get; set; }
}

public class ResponseMessage
{
    public bool Success { get; set; }
}

public class Rest : IDisposable
{
    private sealed class CacheEntry
    {
        public string Json;
        public DateTime ExpiresOnUtc;
        public DateTime GraceEndsOnUtc;
        public int ExpiryInSeconds;
        public int GraceInSeconds;
    }

    private static readonly ConcurrentDictionary<string, ConcurrentDictionary<string, CacheEntry>> Caches = new();
    private static readonly ConcurrentDictionary<string, ConcurrentQueue<string>> Queues = new();

    private readonly string _connection;
    private readonly ILogger _logger;

    public bool Initialized { get; private set; }

    public Rest(Uri hostMachine, string virtualHost, RestConfig config, ILogger logger)
        : this($"{hostMachine}{virtualHost}", config, logger)
    {
    }

    public Rest(string connectionString, RestConfig config, ILogger logger)
    {
        _connection = connectionString ?? "";
        _logger = logger;
        Initialized = _connection.IsNotNullOrEmpty();
    }

    private ConcurrentDictionary<string, CacheEntry> Cache => Caches.GetOrAdd(_connection, _ => new());

    public void Queueme(object message, string queueName, string exchangeName)
    {
        if (!Initialized) throw new InvalidOperationException("The queue client is not initialized.");
        var json = message.JsonSerialize();
        Queues.GetOrAdd($"{_connection}|{queueName}", _ => new()).Enqueue(json);
        _logger?.LogInformation("Queued on {QueueName} through exchange {ExchangeName}: {Message}", queueName,
            exchangeName, json);
    }

    public Task<ResponseMessage> CachemeAsync(object query, object data, int expiryInSeconds, int graceInSeconds)
    {
        var now = DateTime.UtcNow;
        Cache[query.JsonSerialize()] = new CacheEntry
        {
            Json = data.JsonSerialize(),
            ExpiresOnUtc = now.AddSeconds(expiryInSeconds),
            GraceEndsOnUtc = now.AddSeconds(expiryInSeconds + graceInSeconds),
            ExpiryInSeconds = expiryInSeconds,
            GraceInSeconds = graceInSeconds
        };
        return Task.FromResult(new ResponseMessage { Success = true });
    }

    public async Task<T> FindmeAsync<T>(object query, bool returnExpired = false, bool returnInGrace = true,
        Func<T, Task<bool>> additionalValidation = null, Func<Task<T>> refreshAction = null) where T : class
    {
        var key = query.JsonSerialize();
        var now = DateTime.UtcNow;
        if (Cache.TryGetValue(key, out var entry))
        {
            var usable = entry.ExpiresOnUtc > now
                         || (returnInGrace && entry.GraceEndsOnUtc > now)
                         || returnExpired;
            var value = usable ? entry.Json.JsonDeserialize<T>() : null;
            if (value != null && (additionalValidation == null || await additionalValidation(value)))
            {
                if (entry.ExpiresOnUtc <= now && refreshAction != null)
                    _ = RefreshAsync(query, entry, refreshAction);
                return value;
            }
        }

        if (refreshAction == null) return null;
        var refreshed = await refreshAction();
        if (refreshed != null && entry != null)
            await CachemeAsync(query, refreshed, entry.ExpiryInSeconds, entry.GraceInSeconds);
        return refreshed;
    }

    private async Task RefreshAsync<T>(object query, CacheEntry entry, Func<Task<T>> refreshAction)
    {
        try
        {
            var refreshed = await refreshAction();
            if (refreshed != null)
                await CachemeAsync(query, refreshed, entry.ExpiryInSeconds, entry.GraceInSeconds);
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Refreshing a cached value failed");
        }
    }

    public void Dispose()
    {
        Initialized = false;
    }
}
