/*
 * Both string extension methods return the input unchanged, wrapped in an already completed task.
 */
using System.Threading.Tasks;

namespace TorroZo;

public static class TorroZoPresetDataTranslator
{
    public static Task<string> TranslateAsync(this string data, long accountId)
    {
        return Task.FromResult(data);
    }

    /// <summary>
    /// The language code does not affect the result.
    /// </summary>
    public static Task<string> Translate(this string data, string languageCode)
    {
        return Task.FromResult(data);
    }
}
