/*
 * Builds a core app's shared resource configuration from a JSON string. The constructor stores the
 * JSON and logger, then fills the data, storage, message and search sections. MongoDB, Redis and
 * S3 keys are picked by the app's name. Three lazy properties turn those sections into Rest
 * clients on first read and cache them. Each returns null while its connection value is empty.
 */
using Microsoft.Extensions.Logging;
using TorroZo.Common.Helpers;

namespace TorroZo.Common.Platform;

public abstract class BaseAppConfig : IAppConfig
{
    public ILogger? Logger { get; set; }
    public OeDataConfig DataConfig { get; set; }
    public OeStorageConfig StorageConfig { get; set; }
    public OeMessagesConfig MessagesConfig { get; set; }
    public OeSearchConfig SearchConfig { get; set; }
    public OeAuthenticationConfig AuthenticationConfig { get; set; }
    public string JsonConfig { get; set; }
    /// <summary>
    /// Used as the default timeout for both the RabbitMq and RedisCache clients.
    /// </summary>
    public int DataCacheDefaultTimeout { get; set; } = 500;
    /// <summary>
    /// Never assigned in this class, so it stays 0 unless a caller sets it before Storage is first
    /// read.
    /// </summary>
    public int StorageDefaultTimeout { get; set; }

    /// <summary>
    /// Kept only so that PopulateCoreResourceConfig can copy it into Logger once the sections are
    /// built.
    /// </summary>
    private readonly ILogger? _logger;

    /// <summary>
    /// Backing fields for the lazy clients. Once a client is created, later changes to the sections
    /// or timeouts do not reach it. A null result is not cached, so a later read after the
    /// connection value is set will still build the client.
    /// </summary>
    private Rest? rabbitMq;
    private Rest? redisCache;
    private Rest? storage;

    /// <summary>
    /// Built only for a non-empty hostname, which is turned into a Uri, so a hostname that is not
    /// an absolute URI makes new Uri throw. The vhost, user and secret are passed along as given,
    /// even when null.
    /// </summary>
    public Rest? RabbitMq =>
        rabbitMq ??= (MessagesConfig?.Queues?.RabbitMqHostname.IsNotNullOrEmpty() ?? false)
                        ? new Rest(new Uri(MessagesConfig?.Queues?.RabbitMqHostname),
                                   MessagesConfig?.Queues?.RabbitMqVhost,
                                   new RestConfig
                                   {
                                       DefaultTimeout = DataCacheDefaultTimeout,
                                       OperationMode = RestMode.QueueAccess,
                                       RestKey = MessagesConfig?
                                                   .Queues?.RabbitMqAuthUser,
                                       RestSecret = MessagesConfig?.Queues?.RabbitMqAuthSecret
                                   },
                                   Logger)
                        : null;

    /// <summary>
    /// Without parentheses this still reads as (x ?? false) ? client : null, because ?? binds
    /// tighter than the conditional operator.
    /// </summary>
    public Rest? RedisCache =>
        redisCache ??= DataConfig?.RedisConnectionString.IsNotNullOrEmpty() ?? false
                           ? new Rest(DataConfig?.RedisConnectionString,
                                      new RestConfig
                                      {
                                          DefaultTimeout = DataCacheDefaultTimeout,
                                          OperationMode = RestMode.CacheAccess
                                      },
                                      Logger)
                           : null;

    /// <summary>
    /// Unlike the other two clients, this one takes StorageDefaultTimeout rather than
    /// DataCacheDefaultTimeout.
    /// </summary>
    public Rest? Storage =>
        storage ??= (StorageConfig?.S3StorageConnectionString.IsNotNullOrEmpty() ?? false)
                        ? new Rest(StorageConfig?.S3StorageConnectionString,
                                   new RestConfig
                                   {
                                       DefaultTimeout = StorageDefaultTimeout,
                                       OperationMode = RestMode.S3StorageAccess
                                   },
                                   Logger)
                        : null;

    /// <summary>
    /// JsonConfig must be assigned before PopulateCoreResourceConfig runs, since every section is
    /// read from it.
    /// </summary>
    protected BaseAppConfig(CoreApp coreApp, string jsonConfig, ILogger? logger = null)
    {
        _logger = logger;
        JsonConfig = jsonConfig;
        PopulateCoreResourceConfig(coreApp);
    }

    private void PopulateCoreResourceConfig(CoreApp coreApp)
    {
        // An unlisted CoreApp value leaves the name empty, giving keys such as
        // "torrozo:data:redis:".
        string coreAppName = string.Empty;

        switch (coreApp)
        {
            case CoreApp.Platform:
                coreAppName = "platform";
                break;
            case CoreApp.Kortex:
                coreAppName = "kortex";
                break;
            case CoreApp.Obelisk:
                coreAppName = "obelisk";
                break;
            case CoreApp.OeSterling:
                // The enum member OeSterling maps to "sterling", so its keys end in ":sterling".
                coreAppName = "sterling";
                break;
        }

        // Only the MongoDB, Redis and S3 keys vary by app, e.g. CoreApp.Kortex reads
        // "torrozo:data:mongodb:kortex". The Twilio, RabbitMQ and Elastic keys are the same for
        // every app.
        DataConfig = new OeDataConfig
        {
            MongoDbConnectionString = JsonConfigParser.GetValue<string>(JsonConfig,
                                                                        $"torrozo:data:mongodb:{coreAppName}"),
            RedisConnectionString = JsonConfigParser.GetValue<string>(JsonConfig, $"torrozo:data:redis:{coreAppName}")
        };

        StorageConfig = new OeStorageConfig
        {
            S3StorageConnectionString = JsonConfigParser.GetValue<string>(JsonConfig, $"torrozo:storage:s3:{coreAppName}")
        };

        MessagesConfig = new OeMessagesConfig
        {
            Twilio = new OeTwilioConfig()
            {
                AccountSid = JsonConfigParser.GetValue<string>(JsonConfig, "torrozo:messages:twilio:accountSid"),
                AuthToken = JsonConfigParser.GetValue<string>(JsonConfig, "torrozo:messages:twilio:authToken"),
                DefaultCountryCode = JsonConfigParser.GetValue<string>(JsonConfig, "torrozo:messages:twilio:defaultCountryCode"),
                DefaultSmsNumber = JsonConfigParser.GetValue<string>(JsonConfig, "torrozo:messages:twilio:defaultSmsNumber")
            },
            Queues = new OeQueuesConfig()
            {
                RabbitMqAuthSecret = JsonConfigParser.GetValue<string>(JsonConfig,
                                                                       "torrozo:messages:queues:rabbitmq:authSecret"),
                RabbitMqAuthUser = JsonConfigParser.GetValue<string>(JsonConfig,
                                                                     "torrozo:messages:queues:rabbitmq:authUser"),
                RabbitMqHostname = JsonConfigParser.GetValue<string>(JsonConfig,
                                                                     "torrozo:messages:queues:rabbitmq:hostname"),
                RabbitMqVhost = JsonConfigParser.GetValue<string>(JsonConfig, "torrozo:messages:queues:rabbitmq:vhost")
            }
        };

        SearchConfig = new OeSearchConfig
        {
            ElasticUri = JsonConfigParser.GetValue<string>(JsonConfig, "torrozo:search:elastic:uri"),
            ElasticAuthSecret = JsonConfigParser.GetValue<string>(JsonConfig, "torrozo:search:elastic:authSecret"),
            ElasticAuthUser = JsonConfigParser.GetValue<string>(JsonConfig, "torrozo:search:elastic:authUser")
        };

        // Set last, after all sections exist. The lazy clients receive whatever Logger holds when
        // they are first read.
        Logger = _logger;
    }
}
