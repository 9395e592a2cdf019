/*
 * Caches values of T in Redis as Brotli-compressed JSON. CacheSet serializes and then compresses,
 * and CacheGet decompresses and then deserializes. A missing or empty key gives default(T).
 */
using Application.Contracts.Persistence.Shared;
using Application.Extentions.Shared;
using StackExchange.Redis;
using System.Text.Json;

namespace Persistence.RedisMemoryCachRepositories
{
    public class MemoryCachRepository<T>(IConnectionMultiplexer redis) : IMemoryCachRepository<T>
    {
        /// <summary>
        /// The database handle is taken once, when the repository is built, and reused for every
        /// call.
        /// </summary>
        private IDatabase _db = redis.GetDatabase();



        public async  Task CacheSet(string key, T data, TimeSpan? expirty = null)
        {
            var brolidCompress = await JsonSerializer.Serialize(data).BrotliCompressAsync();
            // An expiry is applied only when one is passed; otherwise the key never expires.
            if (expirty != null)
                await _db.StringSetAsync(key, brolidCompress, expirty.Value);
            else
                await _db.StringSetAsync(key, brolidCompress);
        }

        public async Task<T?> CacheGet(string key)
        {
            var value = await _db.StringGetAsync(key);
            return (value.IsNullOrEmpty) ? default : JsonSerializer.Deserialize<T>(await ((byte[])value).BrotliDecompressAsync());
        }
    }
}
