/*
 * Contract for app configuration: resource sections, an optional read-only logger, and queue,
 * cache and storage clients that may be null. The logging extensions use it.
 */
using Microsoft.Extensions.Logging;
using TorroZo;

namespace TorroZo.Common.Platform;

public interface IAppConfig
{
    //<? config resources
    OeDataConfig DataConfig { get; set; }
    OeStorageConfig StorageConfig { get; set; }
    OeMessagesConfig MessagesConfig { get; set; }
    OeSearchConfig SearchConfig { get; set; }
    OeAuthenticationConfig AuthenticationConfig { get; set; }
    public ILogger? Logger { get; }

    //<? data
    Rest? RabbitMq { get; }
    Rest? RedisCache { get; }
   
    //<? Storage
    Rest? Storage { get; }
   
}
