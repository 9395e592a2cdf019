/*
 * Like Repository, but it takes the context through its interface and casts it. Any other
 * IMainDBContext implementation throws at construction.
 */
using Application.Contracts.Persistence.Shared;
using Persistence.ApplicationDbContexts;
using Persistence.Contents;

namespace Persistence.Repositories;

public class TransientRepository<T> : BaseRepository<T>, ITransientRepository<T>
    where T : class
{
    public TransientRepository(IMainDBContext mainDBContext)
    {
        _db = (MainDBContext)mainDBContext;
        Entities = _db.Set<T>();
    }
}
