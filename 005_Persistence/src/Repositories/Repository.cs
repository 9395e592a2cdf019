/*
 * Entity Framework repository for T on the main context, with T's set exposed as Entities.
 */
using Application.Contracts.Persistence.Shared;
using Persistence.ApplicationDbContexts;

namespace Persistence.Repositories;

public class Repository<T> : BaseRepository<T>,IRepository<T>
    where T : class
{
    public Repository(MainDBContext dbContext)
    {
        _db = dbContext;
        Entities = _db.Set<T>();
    }
}
