/*
 * Implements the Elasticsearch.Net IElasticsearchSerializer contract. Every read passes text from
 * StringUtils.GetStringFromStream to the JsonDeserialize extensions. Every write passes
 * JsonSerialize output through ToStream and ToBytes. The async members call the synchronous ones,
 * so both share one JSON path.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Elasticsearch.Net;

namespace TorroZo;

public class ElasticSearchSerializer : IElasticsearchSerializer
{
    public T Deserialize<T>(Stream stream)
    {
        return StringUtils.GetStringFromStream(stream).JsonDeserialize<T>();
    }

    public object Deserialize(Type type, Stream stream)
    {
        return StringUtils.GetStringFromStream(stream).JsonDeserialize(type);
    }

    public Task<T> DeserializeAsync<T>(Stream stream, CancellationToken cancellationToken = default)
    {
        // The stream is read and deserialized on the calling thread, and Task.FromResult only
        // wraps the finished value, so the returned task is already complete.
        return Task.FromResult(Deserialize<T>(stream));
    }

    public Task<object> DeserializeAsync(Type type, Stream stream, CancellationToken cancellationToken = default)
    {
        return Task.FromResult(Deserialize(type, stream));
    }

    public void Serialize<T>(T data, Stream stream,
        SerializationFormatting formatting = SerializationFormatting.Indented)
    {
        // The whole payload becomes one byte array before a single write to the client's stream.
        stream.Write(data.JsonSerialize().ToStream().ToBytes());
    }

    public async Task SerializeAsync<T>(T data, Stream stream,
        SerializationFormatting formatting = SerializationFormatting.Indented,
        CancellationToken cancellationToken = default)
    {
        await stream.WriteAsync(data.JsonSerialize().ToStream().ToBytes(), cancellationToken);
    }
}
