/*
 * Generic cache contract: get a value by key, or set one by key with an optional expiry.
 */
namespace Application.Contracts.Persistence.Shared;

public interface IMemoryCachRepository<T>
{
    public Task<T?> CacheGet(string key);
    public Task CacheSet(
        string key,
        T? data,
        TimeSpan? expirty = null);
}
