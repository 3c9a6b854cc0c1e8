/*
 * Checks that the Elasticsearch serializer writes a record to a stream and reads it back, through
 * both the synchronous and the asynchronous paths.
 */
using Elasticsearch.Net;
using TorroZo.Common.Systems;

namespace TorroZo.Common.Tests;

public class SearchSerializerTests
{
    [Fact]
    public async Task Records_are_written_to_and_read_from_a_stream()
    {
        IElasticsearchSerializer serializer = new ElasticSearchSerializer();
        var setting = new SystemSetting(3, "currency", "EUR");

        using var stream = new MemoryStream();
        serializer.Serialize(setting, stream);
        // The stream is rewound because writing leaves its position at the end.
        stream.Position = 0;
        var read = serializer.Deserialize<SystemSetting>(stream);

        using var asyncStream = new MemoryStream();
        await serializer.SerializeAsync(setting, asyncStream);
        asyncStream.Position = 0;
        var readAsync = (SystemSetting)await serializer.DeserializeAsync(typeof(SystemSetting), asyncStream);

        Assert.Equal((3L, "currency", "EUR"), (read.LegacyId, read.Name, read.Value));
        Assert.Equal((3L, "EUR"), (readAsync.LegacyId, readAsync.Value));
        // Both paths must produce byte-identical output.
        Assert.Equal(stream.ToArray(), asyncStream.ToArray());
    }
}
