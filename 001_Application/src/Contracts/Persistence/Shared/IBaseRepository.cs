/*
 * Generic persistence contract for any class type T. Lookups and filters take predicate
 * expressions, and most have an overload that takes a params list of include expressions. Where
 * and SelectAllAsQuerable return deferred IQueryable values that callers can refine and then pass
 * to ExecuteQuery, AnyAsync, CountAsync or a SumAsync overload to run. Some write members are
 * async and others are synchronous void, and SaveChangesAsync is a separate member.
 */
using System.Linq.Expressions;

namespace Application.Contracts.Persistence.Shared;

public interface IBaseRepository<T> where T : class
{
    public Task AddAsync(T model);
    public Task AddRangeAsync(List<T> model);
    /// <summary>
    /// The params includes may be left empty, as in Delete(x =&gt; x.Id == 5); this overload
    /// returns void, while Delete(int) returns a Task that must be awaited.
    /// </summary>
    public void Delete(
        Expression<Func<T, bool>> predicate,
        params Expression<Func<T, object>>[] includeExpressions);
    public Task Delete(int id);
    public void Delete(T model);
    public void DeleteRange(List<T> model);
    public Task<T?> Find(int id);
    public Task<T?> FirstOrDefaultAsync(
        Expression<Func<T, bool>> predicate);
    public Task<T?> FirstOrDefaultAsync(
        Expression<Func<T, bool>> predicate,
        params Expression<Func<T, object>>[] includeExpressions);
    public Task<List<T>> GetAllAsync();
    public Task SaveChangesAsync();
    public Task<bool> AnyAsync(
        Expression<Func<T, bool>> predicate);
    /// <summary>
    /// Counts are returned as long, both here and for prebuilt queries.
    /// </summary>
    public Task<long> CountAsync(
        Expression<Func<T, bool>> predicate);
    public IQueryable<T> SelectAllAsQuerable();
    public IQueryable<T> SelectAllAsQuerable(
        params Expression<Func<T, object>>[] includeExpressions);
    public Task<T?> SingleOrDefaultAsync(
        Expression<Func<T, bool>> predicate);
    public Task<T?> SingleOrDefaultAsync(
        Expression<Func<T, bool>> predicate,
        params Expression<Func<T, object>>[] includeExpressions);
    public void Update(T model);
    public void UpdateRange(List<T> model);
    /// <summary>
    /// Returns an IQueryable rather than a list, so nothing runs until it is enumerated or passed
    /// to one of the query-running members below.
    /// </summary>
    public IQueryable<T> Where(
        Expression<Func<T, bool>> predicate);
    public IQueryable<T> Where(
        Expression<Func<T, bool>> predicate,
        params Expression<Func<T, object>>[] includeExpressions);
    public Task<List<T>> GetWhereAsync(
        Expression<Func<T, bool>> predicate);
    public Task<List<T>> GetWhereAsync(
        Expression<Func<T, bool>> predicate,
        params Expression<Func<T, object>>[] includeExpressions);
    /// <summary>
    /// The query-running members are generic over TEntity rather than T, so a projection such as
    /// Where(p).Select(x =&gt; x.Name) can be run through them.
    /// </summary>
    public Task<List<TEntity>> ExecuteQuery<TEntity>(IQueryable<TEntity> query);
    public Task<bool> AnyAsync<TEntity>(IQueryable<TEntity> query);
    public Task<long> CountAsync<TEntity>(IQueryable<TEntity> query);
    /// <summary>
    /// There is one SumAsync overload for each numeric type and for its nullable form. The compiler
    /// picks the overload from the selector's return type: x =&gt; x.Price, where Price is
    /// decimal?, selects the decimal? overload and returns decimal?.
    /// </summary>
    public Task<int> SumAsync<TEntity>(
        IQueryable<TEntity> query,
        Expression<Func<TEntity, int>> selector);
    public Task<int?> SumAsync<TEntity>(
        IQueryable<TEntity> query,
        Expression<Func<TEntity, int?>> selector);
    public Task<long> SumAsync<TEntity>(
        IQueryable<TEntity> query,
        Expression<Func<TEntity, long>> selector);
    public Task<long?> SumAsync<TEntity>(
        IQueryable<TEntity> query,
        Expression<Func<TEntity, long?>> selector);
    public Task<decimal> SumAsync<TEntity>(
        IQueryable<TEntity> query,
        Expression<Func<TEntity, decimal>> selector);
    public Task<decimal?> SumAsync<TEntity>(
        IQueryable<TEntity> query,
        Expression<Func<TEntity, decimal?>> selector);
    public Task<double> SumAsync<TEntity>(
        IQueryable<TEntity> query,
        Expression<Func<TEntity, double>> selector);
    public Task<double?> SumAsync<TEntity>(
        IQueryable<TEntity> query,
        Expression<Func<TEntity, double?>> selector);
    public Task<float> SumAsync<TEntity>(
        IQueryable<TEntity> query,
        Expression<Func<TEntity, float>> selector);
    public Task<float?> SumAsync<TEntity>(
        IQueryable<TEntity> query,
        Expression<Func<TEntity, float?>> selector);
}
