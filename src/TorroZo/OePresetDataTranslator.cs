/*
 * Both extension methods return the input string unchanged in a completed task and ignore the
 * account id and language code.
 */
using System.Threading.Tasks;
using TorroZo.Common;
using TorroZo.Restme;

namespace TorroZo;

public static class OePresetDataTranslator
{
    public static async Task<string> TranslateAsync(this string data, long accountId)
    {
        return await Task.FromResult(data);
    }
    public static async Task<string> Translate(this string data, string languageCode)
    {
        return await Task.FromResult(data);
    }
}
