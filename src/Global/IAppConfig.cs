/*
 * Exposes the parsed settings groups and the lazily built RabbitMQ, Redis and storage Rest clients
 * that BaseAppConfig implements, each client being null when its connection setting is empty.
 */
using TorroZo.Common.Infrastructure;
using TorroZo.Restme;
using Microsoft.Extensions.Logging;

namespace TorroZo.Common.Global;

/// <summary>
/// Runtime app-configuration contract consumed by clients, services, and runtime code.
/// </summary>
public interface IAppConfig
{
    OeDataConfig? DataConfig { get; set; }
    OeStorageConfig? StorageConfig { get; set; }
    OeMessagesConfig? MessagesConfig { get; set; }
    OeSearchConfig? SearchConfig { get; set; }
    OeAuthenticationConfig? AuthenticationConfig { get; set; }
    ILogger? Logger { get; }
    Rest? RabbitMq { get; }
    Rest? RedisCache { get; }
    Rest? Storage { get; }
    TorroZoPathResolver? PathResolver { get; }
}
