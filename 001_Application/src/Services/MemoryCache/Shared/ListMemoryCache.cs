using Application.Contracts.Persistence.Shared;
using MediatR;

namespace Application.Services.MemoryCache.Shared;

/// <summary>
/// A list kept in the Redis cache under Key: read from there, loaded by LoadQuery when missing and on Update.
/// Lists that the Panel edits without asking for a reload expire after Expiry.
/// </summary>
public abstract class ListMemoryCache<T>
{
    private readonly IMemoryCachRepository<List<T>> _cache;
    private readonly IMediator _mediator;

    protected ListMemoryCache(IMemoryCachRepository<List<T>> cache, IMediator mediator)
    {
        _cache = cache;
        _mediator = mediator;
    }

    protected abstract string Key { get; }
    protected abstract IRequest<List<T>> LoadQuery { get; }
    protected virtual TimeSpan? Expiry => null;

    public async Task<List<T>> GetAll() => await _cache.CacheGet(Key) ?? await Load();

    public async Task Update() => await Load();

    private async Task<List<T>> Load()
    {
        var items = await _mediator.Send(LoadQuery);
        await _cache.CacheSet(Key, items, Expiry);
        return items;
    }
}
