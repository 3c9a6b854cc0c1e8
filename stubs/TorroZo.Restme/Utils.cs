// Stand-in for the maker's data framework (TorroZo.Restme), which can't be had: the string, JSON,
// number, date and object helpers that src/ calls, written over Newtonsoft.Json and the BCL.
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace TorroZo.Restme.Utils;

public static class StringExtensions
{
    public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

    public static bool IsNotNullOrEmpty(this string value) => !string.IsNullOrEmpty(value);

    public static string FormatWith(this string format, params object[] args) =>
        string.Format(CultureInfo.InvariantCulture, format, args);

    /// <summary>
    /// The first maxLength characters; a shorter or null string comes back as it is.
    /// </summary>
    public static string SubString(this string value, int maxLength) =>
        value == null || value.Length <= maxLength ? value : value.Substring(0, maxLength);

    public static Stream ToStream(this string value) => new MemoryStream(Encoding.UTF8.GetBytes(value ?? ""));

    public static string MD5Encrypt(this string value) => EncryptHelper.MD5Encrypt(value);

    public static string GetStringValueOrEmpty(this string value, bool trim = false) =>
        StringUtils.GetStringValueOrEmpty(value, trim);

    /// <summary>
    /// Joins the pairs as name=value with '&amp;'; encode URL-encodes each value, decode URL-decodes it.
    /// </summary>
    public static string ParseIntoQueryString(this Dictionary<string, string> values, bool decode, bool encode) =>
        string.Join("&", values.Select(pair =>
        {
            var value = pair.Value ?? "";
            if (decode) value = Uri.UnescapeDataString(value);
            if (encode) value = Uri.EscapeDataString(value);
            return $"{pair.Key}={value}";
        }));

    /// <summary>
    /// Writes the formatted message to the debug trace.
    /// </summary>
    public static void LogDebug(this string format, params object[] args) =>
        Debug.WriteLine(args?.Length > 0 ? format.FormatWith(args) : format);
}

public static class StringUtils
{
    public static string GetStringValueOrEmpty(string value, bool trim = false) =>
        value == null ? string.Empty : trim ? value.Trim() : value;

    public static string GetStringFromStream(Stream stream)
    {
        using var reader = new StreamReader(stream, Encoding.UTF8, true, 1024, leaveOpen: true);
        return reader.ReadToEnd();
    }

    /// <summary>
    /// Lower case, letters and digits kept, every other run of characters one hyphen.
    /// </summary>
    public static string ToSeoFriendly(string value) =>
        Regex.Replace((value ?? "").ToLowerInvariant(), "[^a-z0-9]+", "-").Trim('-');
}

public static class JsonExtensions
{
    public static string JsonSerialize(this object value, bool indented = false) =>
        JsonConvert.SerializeObject(value, indented ? Formatting.Indented : Formatting.None);

    /// <summary>
    /// Null when the JSON can't be read, unless throwExceptionIfUnableToSerialize.
    /// </summary>
    public static T JsonDeserialize<T>(this string json, bool throwExceptionIfUnableToSerialize = false,
        JsonSerializerSettings settings = null, bool ignoreMissingMembers = true) =>
        (T)json.JsonDeserialize(typeof(T), throwExceptionIfUnableToSerialize, settings, ignoreMissingMembers);

    public static object JsonDeserialize(this string json, Type type, bool throwExceptionIfUnableToSerialize = false,
        JsonSerializerSettings settings = null, bool ignoreMissingMembers = true)
    {
        settings ??= new JsonSerializerSettings();
        settings.MissingMemberHandling = ignoreMissingMembers ? MissingMemberHandling.Ignore : MissingMemberHandling.Error;
        try
        {
            return json.IsNullOrEmpty() ? null : JsonConvert.DeserializeObject(json, type, settings);
        }
        catch (JsonException) when (!throwExceptionIfUnableToSerialize)
        {
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
    }
}

public static class StreamExtensions
{
    public static byte[] ToBytes(this Stream stream) => FileUtils.ReadStreamToEnd(stream);
}

public static class FileUtils
{
    public static byte[] ReadStreamToEnd(Stream stream)
    {
        using var copy = new MemoryStream();
        stream.CopyTo(copy);
        return copy.ToArray();
    }
}

public static class EncryptHelper
{
    /// <summary>
    /// MD5 of the UTF-8 bytes, as 32 lower-case hex digits.
    /// </summary>
    public static string MD5Encrypt(string value) =>
        Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(value ?? ""))).ToLowerInvariant();
}

public static class NumericUtils
{
    /// <summary>
    /// 0 when the value is not a whole number.
    /// </summary>
    public static long GetLongIntegerValueFromObject(this object value) =>
        value switch
        {
            null => 0,
            long l => l,
            int i => i,
            IConvertible c when value is not string => TryConvert(() => Convert.ToInt64(c, CultureInfo.InvariantCulture)),
            _ => long.TryParse(value.ToString()?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var parsed)
                ? parsed
                : 0
        };

    public static long[] GetLongIntArrayFromString(this string value, string separator) =>
        GetLongIntArrayFromString(value, [separator]);

    /// <summary>
    /// The whole numbers between the separators; null for a null string.
    /// </summary>
    public static long[] GetLongIntArrayFromString(string value, string[] separators) =>
        value?.Split(separators, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Where(part => long.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out _))
            .Select(part => long.Parse(part, CultureInfo.InvariantCulture)).ToArray();

    private static long TryConvert(Func<long> convert)
    {
        try { return convert(); }
        catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException) { return 0; }
    }
}

public static class ObjectExtensions
{
    public static bool GetBooleanValueFromObject(this object value, bool defaultValueIfConversionFails = false) =>
        value switch
        {
            bool b => b,
            null => defaultValueIfConversionFails,
            string s when bool.TryParse(s.Trim(), out var parsed) => parsed,
            string s when long.TryParse(s.Trim(), out var number) => number != 0,
            IConvertible c when value is not string => Convert.ToDecimal(c, CultureInfo.InvariantCulture) != 0,
            _ => defaultValueIfConversionFails
        };

    public static int GetIntegerValueFromObject(this object value) =>
        (int)Math.Clamp(value.GetLongIntegerValueFromObject(), int.MinValue, int.MaxValue);

    /// <summary>
    /// A DateTime or a parsable string as UTC (unspecified kinds are taken as UTC); default otherwise.
    /// </summary>
    public static DateTime GetUtcDateTimeFromObjectValue(this object value) =>
        value switch
        {
            DateTime d => d.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(d, DateTimeKind.Utc) : d.ToUniversalTime(),
            DateTimeOffset o => o.UtcDateTime,
            string s when DateTime.TryParse(s, CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var parsed) => parsed,
            _ => default
        };

    public static object GetPropertyValue(this object target, string propertyName) =>
        target?.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance)?.GetValue(target);

    /// <summary>
    /// Sets a public property, converting the value to the property's type.
    /// </summary>
    public static void SetPropertyValue(this object target, string propertyName, object value)
    {
        var property = target.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance)
                       ?? throw new ArgumentException($"{target.GetType().Name} has no property {propertyName}.");
        var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
        property.SetValue(target, value == null || type.IsInstanceOfType(value)
            ? value
            : type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
    }

    public static T ParseEnum<T>(this int value) where T : struct, Enum => (T)Enum.ToObject(typeof(T), value);
}

public static class ObjectUtils
{
    public static object GetPropertyValue(object target, string propertyName) => target.GetPropertyValue(propertyName);

    public static T ParseEnum<T>(int value) where T : struct, Enum => value.ParseEnum<T>();

    /// <summary>
    /// A member name or number, case ignored; throws for any other text.
    /// </summary>
    public static T ParseEnum<T>(string value) where T : struct, Enum => Enum.Parse<T>(value.Trim(), true);

    public static string JsonSerialize(object value, bool indented = false) => value.JsonSerialize(indented);
}

public static class DateTimeUtils
{
    private static readonly DateTime SqlMinDate = new(1753, 1, 1);
    private static readonly DateTime SqlMaxDate = new(9999, 12, 31, 23, 59, 59);

    /// <summary>
    /// True for dates SQL Server's datetime can hold (1753-01-01 to 9999-12-31), so default(DateTime) is invalid.
    /// </summary>
    public static bool IsValidSqlDateTime(this DateTime value) => value >= SqlMinDate && value <= SqlMaxDate;
}
