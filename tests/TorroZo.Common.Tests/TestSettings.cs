using Microsoft.Extensions.Configuration;

namespace TorroZo.Common.Tests;

/// <summary>
/// Initialises SelsaBex as an app does, from in-memory app settings.
/// </summary>
public static class TestSettings
{
    public static SelsaBex Initialize(Dictionary<string, string?> settings, TestLogger? logger = null)
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(settings).Build();
        return SelsaBex.Initialize(new GlobalSettingHelper(configuration), logger ?? new TestLogger());
    }

    /// <summary>
    /// Puts SelsaBex back to its state before Initialize.
    /// </summary>
    public static void Reset() =>
        typeof(SelsaBex).GetProperty(nameof(SelsaBex.InstanceDefault))!.GetSetMethod(true)!.Invoke(null, [null]);
}
