// Stands in for MongoDB: an in-memory document store behind IMongoRepository<T>, collections by name, LINQ over the stored documents.
using Application.Contracts.Persistence.Shared;
using MongoDB.Bson;
using System.Collections.Concurrent;
using System.Linq.Expressions;

namespace StandIns;

public class PostgresMongoRepository<T> : IMongoRepository<T> where T : class
{
    private static readonly ConcurrentDictionary<string, List<object>> Collections = new();
    private List<object> _collection;

    public PostgresMongoRepository()
    {
        var name = typeof(T).Name;
        SetManualCollection(name.EndsWith("Model") ? name[..^"Model".Length] : name);
    }

    public void SetManualCollection(string collectionName) => _collection = Collections.GetOrAdd(collectionName, _ => new List<object>());

    private List<T> Documents() { lock (_collection) return _collection.OfType<T>().ToList(); }

    private static object IdOf(T model) => typeof(T).GetProperty("Id")?.GetValue(model);

    public Task InsertOneAsync(T model) => InsertManyAsync([model]);

    public Task InsertManyAsync(List<T> models)
    {
        var id = typeof(T).GetProperty("Id");
        foreach (var model in models)
            if (id?.PropertyType == typeof(ObjectId) && (ObjectId)id.GetValue(model) == ObjectId.Empty)
                id.SetValue(model, ObjectId.GenerateNewId());
        lock (_collection) _collection.AddRange(models);
        return Task.CompletedTask;
    }

    public Task UpdateAsync(T model) => UpdateManyAsync([model]);

    public Task UpdateManyAsync(List<T> models)
    {
        lock (_collection)
            foreach (var model in models)
            {
                var index = _collection.FindIndex(c => c is T t && Equals(IdOf(t), IdOf(model)));
                if (index >= 0) _collection[index] = model;
            }
        return Task.CompletedTask;
    }

    public Task DeleteAsync(Expression<Func<T, bool>> predicate)
    {
        var match = predicate.Compile();
        lock (_collection) _collection.RemoveAll(c => c is T t && match(t));
        return Task.CompletedTask;
    }

    public IQueryable<T> Where(Expression<Func<T, bool>> predicate) => SelectAllAsQuerable().Where(predicate);
    public Task<T?> FindOne(Expression<Func<T, bool>> predicate) => Task.FromResult(Documents().AsQueryable().FirstOrDefault(predicate));
    public Task<List<T>> Find(Expression<Func<T, bool>> predicate) => Task.FromResult(Documents().AsQueryable().Where(predicate).ToList());
    public IQueryable<T> SelectAllAsQuerable() => Documents().AsQueryable();
    public Task<List<T>> GetAllAsync() => Task.FromResult(Documents());
    public Task<List<TEntity>> ExecuteQueryAsync<TEntity>(IQueryable<TEntity> query) => Task.FromResult(query.ToList());
    public Task<long> CountAsync<TEntity>(IQueryable<TEntity> query) => Task.FromResult(query.LongCount());
}
