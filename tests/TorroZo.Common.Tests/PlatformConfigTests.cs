/*
 * Checks that the app configuration classes read values from one nested JSON document by
 * colon-separated key paths. Missing keys fall back to null or an empty string. Redis, RabbitMQ
 * and storage clients are built only when their connection strings are found. Redis clients live
 * in a static pool keyed by connection string, so a test that counts them clears the pool first.
 * Other tests cover path resolution, optional logging and which keys each app type reads.
 */
using Microsoft.Extensions.Logging;
using TorroZo.Common.Global;
using TorroZo.Common.Helpers;
using TorroZo.Common.Infrastructure;

namespace TorroZo.Common.Tests;

public class PlatformConfigTests
{
    /// <summary>
    /// The Redis section has a platform and a kortex entry, and the queue and search sections carry
    /// nested app blocks that the general app types read.
    /// </summary>
    private const string Json = """
        {"torrozo": {
          "data": {"mongodb": {"platform": "mongodb://127.0.0.1/platform"}, "redis": {"platform": "127.0.0.1:6379,db=1", "kortex": "127.0.0.1:6379,db=2"}},
          "storage": {"s3": {"platform": "s3://127.0.0.1/platform"}},
          "messages": {"twilio": {"accountSid": "AC1", "authToken": "tok", "defaultCountryCode": "44", "defaultSmsNumber": "+440"},
                       "queues": {"rabbitmq": {"hostname": "amqp://127.0.0.1:5672", "vhost": "main", "authUser": "u", "authSecret": "s",
                                               "app": {"hostname": "amqp://127.0.0.1:5673", "vhost": "apps"}}}},
          "search": {"elastic": {"uri": "http://127.0.0.1:9200", "authUser": "eu", "authSecret": "es", "app": {"uri": "http://127.0.0.1:9201"}}},
          "appClient": {"globalSecretKey": "app-key"}
        }}
        """;

    /// <summary>
    /// Binds the platform base config to the Kortex app so its per-app keys can be read.
    /// </summary>
    private class KortexConfig(string json, ILogger? logger = null)
        : Platform.BaseAppConfig(Platform.CoreApp.Kortex, json, logger);

    /// <summary>
    /// Lets each test choose the app type passed to the base config.
    /// </summary>
    private class AppConfig(OeAppType type, string json, ILogger? logger = null) : TorroZo.BaseAppConfig(type, json, logger);

    [Fact]
    public void PlatformAppConfig_reads_the_values_of_its_keys()
    {
        var config = new PlatformAppConfig(Json, new TestLogger());

        Assert.Equal("mongodb://127.0.0.1/platform", config.DataConfig!.MongoDbConnectionString);
        Assert.Equal("127.0.0.1:6379,db=1", config.DataConfig.RedisConnectionString);
        Assert.Equal("s3://127.0.0.1/platform", config.StorageConfig!.S3StorageConnectionString);
        Assert.Equal("AC1", config.MessagesConfig!.Twilio!.AccountSid);
        Assert.Equal("main", config.MessagesConfig.Queues!.RabbitMqVhost);
        Assert.Equal("amqp://127.0.0.1:5672", config.MessagesConfig.Queues.RabbitMqHostname);
        Assert.Equal("http://127.0.0.1:9200", config.SearchConfig!.ElasticUri);
        Assert.Equal("eu", config.SearchConfig.ElasticAuthUser);
        Assert.Equal("app-key", config.AppClientGlobalSecretKey);
        Assert.True(config.RabbitMq.Initialized);
        Assert.True(config.Storage.Initialized);
    }

    [Fact]
    public void Missing_keys_give_null_or_the_empty_fallback_and_no_clients()
    {
        var config = new PlatformAppConfig("""{"torrozo": {"data": {}}}""");

        // A missing Redis string becomes an empty string, while the S3 and RabbitMQ values stay
        // null; the section objects themselves still exist.
        Assert.Equal("", config.DataConfig!.RedisConnectionString);
        Assert.Null(config.StorageConfig!.S3StorageConnectionString);
        Assert.Null(config.MessagesConfig!.Queues!.RabbitMqHostname);
        // With no connection strings, no clients are built.
        Assert.Null(config.RabbitMq);
        Assert.Null(config.RedisCache);
        Assert.Null(config.Storage);
        // A missing path gives the type's default, the given fallback 7, or an empty string.
        Assert.Null(JsonConfigParser.GetValue<int?>(Json, "torrozo:data:missing:key"));
        Assert.Equal(7, JsonConfigParser.GetValue(Json, "torrozo:none", 7));
        Assert.Equal("", JsonConfigParser.GetStringValueOrEmpty(Json, "torrozo:storage:s3:kortex"));
    }

    [Fact]
    public void RedisCache_is_one_shared_client_per_connection_string()
    {
        // The pool is static, so it is emptied first to make the count independent of earlier
        // tests.
        Global.BaseAppConfig.DisposeAllSharedRedisConnections();
        var first = new PlatformAppConfig(Json);
        var second = new PlatformAppConfig(Json);

        Assert.Same(first.RedisCache, second.RedisCache);
        // Two configs with the same Redis string share one pooled client.
        Assert.Equal(1, Global.BaseAppConfig.GetRedisConnectionStats()["SharedInstanceCount"]);

        Global.BaseAppConfig.DisposeAllSharedRedisConnections();
        Assert.Equal(0, Global.BaseAppConfig.GetRedisConnectionStats()["SharedInstanceCount"]);
        // After the pool is emptied the count drops to 0. Yet the client that first holds still
        // reports initialised, and a new config gets that same object back.
        Assert.True(first.RedisCache.Initialized);
        Assert.Same(first.RedisCache, new PlatformAppConfig(Json).RedisCache);
    }

    [Fact]
    public void Paths_resolve_through_the_resolver_and_fall_back_without_one()
    {
        // A unique temporary root keeps runs apart; it is deleted at the end.
        var root = Path.Combine(Path.GetTempPath(), $"torrozo-{Guid.NewGuid():N}");
        var mappings = new Dictionary<TorroZoPathType, TorroZoPathMapping>
        {
            [TorroZoPathType.Logs] = new() { DevelopmentPath = Path.Combine(root, "dev"), ProductionPath = Path.Combine(root, "prod") }
        };
        var config = new PlatformAppConfig(Json);
        // Without a resolver, the relative path comes back unchanged.
        Assert.Equal("a/b.txt", config.GetResolvedPath(TorroZoPathType.Logs, "a/b.txt"));

        config.PathResolver = new TorroZoPathResolver(mappings, isProduction: false);
        // With isProduction false, the Logs mapping points at the dev folder, so EnsureDirectory
        // creates and returns root/dev/day1.
        var folder = config.EnsureDirectory(TorroZoPathType.Logs, "day1");
        File.WriteAllText(Path.Combine(folder, "x.log"), "x");

        Assert.Equal(Path.Combine(root, "dev", "day1"), folder);
        Assert.True(config.FileExists(TorroZoPathType.Logs, "day1/x.log"));
        Assert.False(config.FileExists(TorroZoPathType.Logs, "day1/y.log"));
        // The production flag selects ProductionPath instead.
        Assert.Equal(Path.Combine(root, "prod", "z"),
            new TorroZoPathResolver(mappings, isProduction: true).ResolvePath(TorroZoPathType.Logs, "z"));
        System.IO.Directory.Delete(root, true);
    }

    [Fact]
    public void Platform_BaseAppConfig_reads_the_per_app_keys()
    {
        var config = new KortexConfig(Json, new TestLogger());

        // Kortex reads the kortex Redis entry (db=2). There is no kortex S3 key, so no storage
        // client is built.
        Assert.Equal("127.0.0.1:6379,db=2", config.DataConfig.RedisConnectionString);
        Assert.Null(config.StorageConfig.S3StorageConnectionString);
        Assert.Null(config.Storage);
        Assert.True(config.RabbitMq!.Initialized);
        Assert.NotNull(config.RedisCache);
        // Repeated reads return the same client.
        Assert.Same(config.RedisCache, config.RedisCache);
    }

    [Fact]
    public void AppConfig_logs_through_its_logger_and_is_silent_without_one()
    {
        var logger = new TestLogger();
        // The message template is filled in to give "disk 91% full". A config without a logger
        // drops messages without throwing.
        new AppConfig(OeAppType.GeneralWebApi, Json, logger).LogWarning("disk {Percent}% full", 91);
        new AppConfig(OeAppType.GeneralWebApi, Json).LogError("nobody hears this");

        Assert.Equal((LogLevel.Warning, "disk 91% full"), Assert.Single(logger.Entries));
    }

    [Fact]
    public void OeAppConfig_reads_the_prefixed_keys_of_its_app_type()
    {
        var general = new AppConfig(OeAppType.GeneralConsoleApp, Json);
        // General app types read the nested app blocks for queue and search settings, and find no
        // Redis string.
        Assert.Equal("amqp://127.0.0.1:5673", general.MessagesConfig.Queues.RabbitMqHostname);
        Assert.Equal("apps", general.MessagesConfig.Queues.RabbitMqVhost);
        Assert.Equal("http://127.0.0.1:9201", general.SearchConfig.ElasticUri);
        Assert.Equal("", general.DataConfig.RedisConnectionString);
        Assert.Null(general.RedisCache);

        var platform = new AppConfig(OeAppType.Platform, Json);
        // The platform type gets no RabbitMQ client, but it reads the platform Redis entry and
        // shares the pooled client.
        Assert.Null(platform.RabbitMq);
        Assert.Equal("127.0.0.1:6379,db=1", platform.DataConfig.RedisConnectionString);
        Assert.NotNull(platform.RedisCache);
        Assert.Same(platform.RedisCache, new AppConfig(OeAppType.Platform, Json).RedisCache);

        // This base config rejects Orion with ArgumentOutOfRangeException.
        Assert.Throws<ArgumentOutOfRangeException>(() => new AppConfig(OeAppType.Orion, Json));
    }

    /// <summary>
    /// GeneralWebApp is web but not API, the console and mobile apps are neither, and every other
    /// listed type is both.
    /// </summary>
    [Theory]
    [InlineData(OeAppType.Platform, true, true)]
    [InlineData(OeAppType.Kortex, true, true)]
    [InlineData(OeAppType.Obelisk, true, true)]
    [InlineData(OeAppType.OeSterling, true, true)]
    [InlineData(OeAppType.OriginAuth, true, true)]
    [InlineData(OeAppType.Orion, true, true)]
    [InlineData(OeAppType.Apex, true, true)]
    [InlineData(OeAppType.GeneralWebApi, true, true)]
    [InlineData(OeAppType.GeneralWebApp, true, false)]
    [InlineData(OeAppType.GeneralConsoleApp, false, false)]
    [InlineData(OeAppType.GeneralMobileApp, false, false)]
    public void OeAppType_tells_web_and_api_applications(OeAppType type, bool web, bool api)
    {
        Assert.Equal(web, type.IsWebApplication());
        Assert.Equal(api, type.IsApiApplication());
    }
}
