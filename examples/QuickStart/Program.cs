// QuickStart: reads a settings file and runs the library's config, queue, cache and key helpers on it.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using TorroZo;
using TorroZo.Common.Global;
using TorroZo.Common.Sales.Workflows;

// Reads the JSON settings file named by the only argument in two ways: as raw text for
// PlatformAppConfig and as an IConfiguration for SelsaBex and the quickstart keys. It prints the
// configured endpoints, queues one order event, stores and reads back a cached value, then prints
// site and product cache keys and storage paths. It exits with 2 on a wrong argument count, 1 when
// the file can't be read or parsed, and 0 otherwise.
if (args.Length != 1)
{
    Console.Error.WriteLine("usage: dotnet run --project examples/QuickStart -- <settings.json>");
    return 2;
}

string json;
IConfiguration configuration;
PlatformAppConfig config;
try
{
    json = File.ReadAllText(args[0]);
    // The full path keeps a relative argument tied to the working directory rather than the
    // builder's base path.
    configuration = new ConfigurationBuilder().AddJsonFile(Path.GetFullPath(args[0])).Build();
    config = new PlatformAppConfig(json);
}
catch (Exception ex)
{
    // Only the first line of a multi-line parser message is printed.
    Console.Error.WriteLine($"Cannot read settings file '{args[0]}': {ex.Message.Split('\n')[0]}");
    return 1;
}

using var loggerFactory = LoggerFactory.Create(builder => builder.AddSimpleConsole(o => o.SingleLine = true));
var logger = loggerFactory.CreateLogger("QuickStart");

Console.WriteLine($"Data:    mongodb={config.DataConfig?.MongoDbConnectionString} redis={config.DataConfig?.RedisConnectionString}");
Console.WriteLine($"Storage: s3={config.StorageConfig?.S3StorageConnectionString}");
Console.WriteLine($"Queue:   {config.MessagesConfig?.Queues?.RabbitMqHostname} vhost={config.MessagesConfig?.Queues?.RabbitMqVhost}");
Console.WriteLine($"Search:  {config.SearchConfig?.ElasticUri}");

var bex = SelsaBex.Initialize(new GlobalSettingHelper(configuration), logger);

var orderEvent = new CreateOrderEvent { SalesOrderCreationRequest = null!, EntityId = Guid.NewGuid() };
bex.QueueJob(orderEvent);
Console.WriteLine($"Queued event {orderEvent.EventId} on queue '{bex.GetMessageQueueName(orderEvent)}'");

// The same object is passed to both the store and the lookup, so both calls get one query.
var query = new { Kind = "greeting", Site = configuration["quickstart:siteId"] };
await bex.CachemeAsync(query, "Hello from the data cache", expiryInSeconds: 60);
Console.WriteLine($"Cache:   {await bex.FindmeAsync<string>(query) ?? "(cache disabled)"}");

// A missing key parses as 0, but a non-numeric value makes long.Parse throw.
var accountId = long.Parse(configuration["quickstart:accountId"] ?? "0");
var siteId = long.Parse(configuration["quickstart:siteId"] ?? "0");
var productId = long.Parse(configuration["quickstart:productId"] ?? "0");
Console.WriteLine($"Site {siteId} cache key:       {TorroZoCachePaths.Site.OSite(siteId)}");
Console.WriteLine($"Site {siteId} navigation key:  {TorroZoCachePaths.Site.SiteNavigation(siteId)}");
Console.WriteLine($"Site {siteId} logo path:       {TorroZoStoragePaths.Websites.SiteLogo(siteId, "logo.png")}");
Console.WriteLine($"Product {productId} cache key:    {TorroZoCachePaths.Products.Product(productId)}");
Console.WriteLine($"Product {productId} picture path: {TorroZoStoragePaths.Products.ProductPicture(accountId, productId, "main.jpg")}");
return 0;
