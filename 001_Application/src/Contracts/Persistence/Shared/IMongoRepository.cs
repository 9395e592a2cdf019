/*
 * Contract for storing T in a named collection chosen through SetManualCollection. The other
 * members filter by predicate, insert, update or delete, and IQueryable results are run through
 * ExecuteQueryAsync or CountAsync.
 */
using System.Linq.Expressions;

namespace Application.Contracts.Persistence.Shared;

public interface IMongoRepository<T>
{
    /// <summary>
    /// should be called always before others
    /// </summary>
    public void SetManualCollection(string collectionName);
    public Task DeleteAsync(Expression<Func<T, bool>> predicate);
    public Task<List<T>> Find(Expression<Func<T, bool>> predicate);
    public Task<T?> FindOne(Expression<Func<T, bool>> predicate);
    public Task<List<T>> GetAllAsync();
    public Task InsertManyAsync(List<T> models);
    public Task InsertOneAsync(T model);
    public Task UpdateAsync(T model);
    public Task UpdateManyAsync(List<T> models);
    public IQueryable<T> SelectAllAsQuerable();
    public IQueryable<T> Where(Expression<Func<T, bool>> predicate);
    /// <summary>
    /// Generic over TEntity, so projected queries can be executed as well.
    /// </summary>
    public Task<List<TEntity>> ExecuteQueryAsync<TEntity>(IQueryable<TEntity> query);
    public Task<long> CountAsync<TEntity>(IQueryable<TEntity> query);
}
