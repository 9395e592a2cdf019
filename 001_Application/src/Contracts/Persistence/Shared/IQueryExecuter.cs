/*
 * Runs an IQueryable asynchronously, either as a list or as an int count.
 */
namespace Application.Contracts.Persistence.Shared;

public interface IQueryExecuter
{
    public Task<List<T>> ToListAsync<T>(IQueryable<T> query);
    public Task<int> CountAsync<T>(IQueryable<T> query);
}
