// Stand-in for the maker's data framework (TorroZo.Restme), which can't be had: the object id type of
// a record and the geocoded address base.
using Newtonsoft.Json;

namespace TorroZo.Restme
{
    /// <summary>
    /// A 24-hex-digit object id; default is the empty id.
    /// </summary>
    [JsonConverter(typeof(RestmeObjectIdConverter))]
    public readonly record struct RestmeObjectId
    {
        private readonly string _value;

        public RestmeObjectId(string value)
        {
            if (value is not { Length: 24 } || !value.All(Uri.IsHexDigit))
                throw new FormatException($"'{value}' is not a 24-digit hex object id.");
            _value = value.ToLowerInvariant();
        }

        public override string ToString() => _value ?? new string('0', 24);
    }

    internal class RestmeObjectIdConverter : JsonConverter<RestmeObjectId>
    {
        public override void WriteJson(JsonWriter writer, RestmeObjectId value, JsonSerializer serializer) =>
            writer.WriteValue(value.ToString());

        public override RestmeObjectId ReadJson(JsonReader reader, Type objectType, RestmeObjectId existingValue,
            bool hasExistingValue, JsonSerializer serializer) =>
            reader.Value is string s && s.Length > 0 ? new RestmeObjectId(s) : default;
    }
}

namespace TorroZo.Restme.GoogleUtils.Models
{
    /// <summary>
    /// Base of a geocoded address; the library's subclasses add the geometry they read.
    /// </summary>
    public class GeoAddress
    {
    }
}
