/*
 * Checks the SelsaBex data cache and the CacheUtils extensions on an in-memory IDistributedCache.
 * Start writes the given database name and enabled flag into a copy of the shared settings, then
 * reinitializes the process-wide SelsaBex instance. Each call to Start therefore replaces the
 * instance used by the previous one.
 */
using Microsoft.Extensions.Caching.Distributed;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;
using TorroZo.Common.Systems;

namespace TorroZo.Common.Tests;

public class DataCacheTests
{
    /// <summary>
    /// Queries compare by value, so a new Query with the same fields finds the stored entry.
    /// </summary>
    private record Query(string Kind, long Id);

    private static SelsaBex Start(string database, bool enabled = true)
    {
        var settings = GlobalSettingsTests.Settings();
        settings[SelsaBex.SettingNames.Platform.DataCacheRedisConnectionString] = $"127.0.0.1:6379,db={database}";
        settings[SelsaBex.SettingNames.Platform.DataCacheRedisEnabled] = enabled.ToString();
        return TestSettings.Initialize(settings);
    }

    [Fact]
    public async Task Cached_values_are_found_by_their_query()
    {
        var bex = Start(Guid.NewGuid().ToString());
        await bex.CachemeAsync(new Query("setting", 1), new SystemSetting(1, "tz", "UTC"), expiryInSeconds: 60);

        Assert.Equal("UTC", (await bex.FindmeAsync<SystemSetting>(new Query("setting", 1))).Value);
        Assert.Null(await bex.FindmeAsync<SystemSetting>(new Query("setting", 2)));
    }

    [Fact]
    public async Task Nothing_is_cached_or_found_when_the_cache_is_disabled()
    {
        var db = Guid.NewGuid().ToString();
        var off = Start(db, enabled: false);

        // With caching off, storing returns null and a value written while caching was on is not
        // found. An expiry of 0 stores nothing.
        Assert.Null(await off.CachemeAsync(new Query("a", 1), "x", 60));
        await Start(db).CachemeAsync(new Query("a", 1), "x", 60);
        Assert.Null(await Start(db, enabled: false).FindmeAsync<string>(new Query("a", 1)));
        Assert.Null(await Start(db).CachemeAsync(new Query("a", 2), "y", expiryInSeconds: 0));
        Assert.Null(await Start(db).FindmeAsync<string>(new Query("a", 2)));
    }

    [Fact]
    public async Task CacheUtils_keeps_values_in_a_distributed_cache()
    {
        IDistributedCache cache = new MemoryDistributedCache(Options.Create(new MemoryDistributedCacheOptions()));

        await cache.UpdateCacheAsync("osites/5.json", new SystemSetting(5, "name", "Shop"), 30);

        Assert.Equal("Shop", (await cache.GetCacheAsync<SystemSetting>("osites/5.json")).Value);
        Assert.Null(await cache.GetCacheAsync<SystemSetting>("osites/6.json"));
        // Called on a null cache, the lookup returns null instead of throwing.
        Assert.Null(await ((IDistributedCache)null!).GetCacheAsync<SystemSetting>("osites/5.json"));
    }
}
