using TorroZo.Common.Global;

namespace TorroZo.Common.Tests;

public class PlatformConfigTests
{
    private const string Json = """
        {"torrozo": {
          "data": {"mongodb": {"platform": "mongodb://127.0.0.1/platform"}, "redis": {"platform": "127.0.0.1:6379,db=1"}},
          "storage": {"s3": {"platform": "s3://127.0.0.1/platform"}},
          "messages": {"twilio": {"accountSid": "AC1", "authToken": "tok", "defaultCountryCode": "44", "defaultSmsNumber": "+440"},
                       "queues": {"rabbitmq": {"hostname": "amqp://127.0.0.1:5672", "vhost": "main", "authUser": "u", "authSecret": "s"}}},
          "search": {"elastic": {"uri": "http://127.0.0.1:9200", "authUser": "eu", "authSecret": "es"}}
        }}
        """;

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
    }
}
