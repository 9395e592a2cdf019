/*
 * Generic EF Core repository base over one DbSet<T> and its MainDBContext. Subclasses must assign
 * _db and Entities before any member is used. Add, Update and Delete only stage changes in the
 * change tracker, and these reach the database when SaveChangesAsync is called. The include-taking
 * overloads all build their query by chaining one Include per expression. The generic query
 * helpers at the end run any IQueryable built from the repository against the database.
 */
using Application.Contracts.Persistence.Shared;
using Microsoft.EntityFrameworkCore;
using Persistence.ApplicationDbContexts;
using System.Linq.Expressions;

namespace Persistence.Repositories;

public abstract class BaseRepository<T> : IBaseRepository<T>
    where T : class
{
    protected MainDBContext _db;
    protected DbSet<T> Entities;

    public async Task AddAsync(T model) => await Entities.AddAsync(model);
    public Task AddRangeAsync(List<T> model) => Entities.AddRangeAsync(model);
    /// <summary>
    /// Loads every matching row, with the given navigations, into memory before marking each as
    /// deleted. Nothing is deleted until SaveChangesAsync.
    /// </summary>
    public void Delete(Expression<Func<T, bool>> predicate, params Expression<Func<T, object>>[] includeExpressions) =>
        Entities.RemoveRange(Where(predicate, includeExpressions).ToList());
    /// <summary>
    /// Find returns null for an unknown id, and Remove throws on null, so deleting a missing id
    /// fails rather than doing nothing.
    /// </summary>
    public async Task Delete(int id) => Entities.Remove(await Find(id));
    public void Delete(T model) => Entities.Remove(model);
    public void DeleteRange(List<T> model) => Entities.RemoveRange(model);
    /// <summary>
    /// FindAsync looks among entities the context already tracks before querying, and expects a
    /// single int key.
    /// </summary>
    public async Task<T?> Find(int id) => await Entities.FindAsync(id);
    public Task<T?> FirstOrDefaultAsync(Expression<Func<T, bool>> predicate) => Entities.FirstOrDefaultAsync(predicate);
    public Task<T?> FirstOrDefaultAsync(Expression<Func<T, bool>> predicate, params Expression<Func<T, object>>[] includeExpressions) =>
        SelectAllAsQuerable(includeExpressions).FirstOrDefaultAsync(predicate);
    public Task<List<T>> GetAllAsync() => Entities.ToListAsync();
    /// <summary>
    /// Saves every change the context tracks, not only the changes made through this repository.
    /// </summary>
    public Task SaveChangesAsync() => _db.SaveChangesAsync();
    public Task<bool> AnyAsync(Expression<Func<T, bool>> predicate) => Entities.AnyAsync(predicate);
    public Task<long> CountAsync(Expression<Func<T, bool>> predicate) => Entities.LongCountAsync(predicate);
    public IQueryable<T> SelectAllAsQuerable() => Entities;
    public IQueryable<T> SelectAllAsQuerable(params Expression<Func<T, object>>[] includeExpressions) =>
        includeExpressions.Aggregate((IQueryable<T>)Entities, (query, include) => query.Include(include));
    /// <summary>
    /// Throws when more than one row matches, unlike FirstOrDefaultAsync.
    /// </summary>
    public Task<T?> SingleOrDefaultAsync(Expression<Func<T, bool>> predicate) => Entities.SingleOrDefaultAsync(predicate);
    public Task<T?> SingleOrDefaultAsync(Expression<Func<T, bool>> predicate, params Expression<Func<T, object>>[] includeExpressions) =>
        SelectAllAsQuerable(includeExpressions).SingleOrDefaultAsync(predicate);
    public void Update(T model) => Entities.Update(model);
    public void UpdateRange(List<T> model) => Entities.UpdateRange(model);
    public IQueryable<T> Where(Expression<Func<T, bool>> predicate) => Entities.Where(predicate);
    public IQueryable<T> Where(Expression<Func<T, bool>> predicate, params Expression<Func<T, object>>[] includeExpressions) =>
        SelectAllAsQuerable(includeExpressions).Where(predicate);
    public Task<List<T>> GetWhereAsync(Expression<Func<T, bool>> predicate) => Where(predicate).ToListAsync();
    public Task<List<T>> GetWhereAsync(Expression<Func<T, bool>> predicate, params Expression<Func<T, object>>[] includeExpressions) =>
        Where(predicate, includeExpressions).ToListAsync();
    /// <summary>
    /// These helpers accept queries over any entity type, so projections or joins built from
    /// SelectAllAsQuerable can be run asynchronously.
    /// </summary>
    public Task<List<TEntity>> ExecuteQuery<TEntity>(IQueryable<TEntity> query) => query.ToListAsync();
    public Task<bool> AnyAsync<TEntity>(IQueryable<TEntity> query) => query.AnyAsync();
    public Task<long> CountAsync<TEntity>(IQueryable<TEntity> query) => query.LongCountAsync();
    public Task<int> SumAsync<TEntity>(IQueryable<TEntity> query, Expression<Func<TEntity, int>> selector) => query.SumAsync(selector);
    public Task<int?> SumAsync<TEntity>(IQueryable<TEntity> query, Expression<Func<TEntity, int?>> selector) => query.SumAsync(selector);
    public Task<long> SumAsync<TEntity>(IQueryable<TEntity> query, Expression<Func<TEntity, long>> selector) => query.SumAsync(selector);
    public Task<long?> SumAsync<TEntity>(IQueryable<TEntity> query, Expression<Func<TEntity, long?>> selector) => query.SumAsync(selector);
    public Task<decimal> SumAsync<TEntity>(IQueryable<TEntity> query, Expression<Func<TEntity, decimal>> selector) => query.SumAsync(selector);
    public Task<decimal?> SumAsync<TEntity>(IQueryable<TEntity> query, Expression<Func<TEntity, decimal?>> selector) => query.SumAsync(selector);
    public Task<double> SumAsync<TEntity>(IQueryable<TEntity> query, Expression<Func<TEntity, double>> selector) => query.SumAsync(selector);
    public Task<double?> SumAsync<TEntity>(IQueryable<TEntity> query, Expression<Func<TEntity, double?>> selector) => query.SumAsync(selector);
    public Task<float> SumAsync<TEntity>(IQueryable<TEntity> query, Expression<Func<TEntity, float>> selector) => query.SumAsync(selector);
    public Task<float?> SumAsync<TEntity>(IQueryable<TEntity> query, Expression<Func<TEntity, float?>> selector) => query.SumAsync(selector);
}
