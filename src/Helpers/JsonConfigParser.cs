using Newtonsoft.Json.Linq;

namespace TorroZo.Common.Helpers;

/// <summary>
/// Reads values out of a JSON config by colon paths, e.g. "torrozo:data:redis:platform" is
/// config["torrozo"]["data"]["redis"]["platform"].
/// </summary>
public static class JsonConfigParser
{
    /// <summary>
    /// The value at the path as T; the default when the JSON, a segment or the value is missing.
    /// </summary>
    public static T GetValue<T>(string json, string key, T defaultValue = default)
    {
        if (json.IsNullOrEmpty() || key.IsNullOrEmpty())
            return defaultValue;
        JToken token = JToken.Parse(json);
        foreach (var segment in key.Split(':'))
        {
            token = (token as JObject)?[segment];
            if (token == null)
                return defaultValue;
        }

        return token.Type == JTokenType.Null ? defaultValue : token.ToObject<T>();
    }

    /// <summary>
    /// The string at the path, or an empty string when it is missing.
    /// </summary>
    public static string GetStringValueOrEmpty(string json, string key)
    {
        return GetValue(json, key, string.Empty);
    }
}
