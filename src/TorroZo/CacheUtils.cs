/*
 * Extension methods that store any object in an IDistributedCache as a JSON string under a key and
 * read it back as a typed value, so a write and a later read of the same path must agree on the
 * type.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Caching.Distributed;

namespace TorroZo
{
    public static class CacheUtils
    {
        private const int DefaultCacheExpiryInSeconds = 60;

        public static Task UpdateCacheAsync(this IDistributedCache cache, string cachePath, object objToSave,
            int customExpiryTimeInSeconds = 0)
        {
            // A custom expiry of zero or less falls back to the 60-second default; for example 300
            // gives an absolute expiry five minutes from the write.
            return cache.SetStringAsync(cachePath, objToSave.JsonSerialize(),
                new DistributedCacheEntryOptions()
                {
                    AbsoluteExpirationRelativeToNow =
                        customExpiryTimeInSeconds > 0
                            ? new TimeSpan(0, 0, customExpiryTimeInSeconds)
                            : new TimeSpan(0, 0, DefaultCacheExpiryInSeconds)
                });
        }

        public static async Task<T> GetCacheAsync<T>(this IDistributedCache cache, string cachePath)
        {
            // A null cache skips the lookup, so the method returns default(T) instead of throwing,
            // as it also does for an empty cached string.
            var cachedString = cache == null ? null : await cache.GetStringAsync(cachePath);
            return cachedString.IsNotNullOrEmpty() ? cachedString.JsonDeserialize<T>() : default;
        }
    }
}
