/*
 * Wraps one MongoDB collection per entity type T and exposes inserts, id-based replacements,
 * predicate deletes and finds, and LINQ queryables. The collection is picked in the constructor
 * from the type name. The collection field is shared mutable state: SetManualCollection swaps it,
 * and every later call on the same instance targets the new collection. Queryables built with
 * Where or SelectAllAsQuerable are run through ExecuteQueryAsync or CountAsync, which cast them
 * back to the driver's queryable type.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Shared;
using Microsoft.Extensions.Options;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System.Linq.Expressions;

namespace Persistence.MongoRepositories
{
    public class MongoRepository<T> : IMongoRepository<T> where T : class
    {
        private IMongoCollection<T> _collection;
        private readonly IMongoDatabase _database;

        public MongoRepository(IOptions<AppConfig> appConfig)
        {
            // Create the MongoClient
            var client = new MongoClient(appConfig.Value.mongoDatabaseConnectionString);
            _database = client.GetDatabase(appConfig.Value.mongoDatabaseName);
            // The collection name comes from the type name with a trailing "Model" removed, so
            // OrderModel maps to "Order". Names without that suffix are used unchanged.
            var collectionName = typeof(T).Name;
            collectionName = collectionName
              .EndsWith("Model") ? collectionName.Substring(0, collectionName.Length - "Model".Length) : collectionName;

            _collection = _database.GetCollection<T>(collectionName);
        }

        public void SetManualCollection(string collectionName)
        {
            _collection = _database.GetCollection<T>(collectionName);
        }

        public virtual async Task InsertOneAsync(T model)
        {
            await _collection.InsertOneAsync(model);
        }

        public virtual async Task InsertManyAsync(List<T> models)
        {
            await _collection.InsertManyAsync(models);
        }

        public async Task UpdateAsync(T model)
        {
            // Reads a public property named Id by reflection, so T must have one. Its string form
            // must parse as an ObjectId (24 hex characters), or the call throws before anything is
            // written.
            var modelId = typeof(T).GetProperty("Id").GetValue(model).ToString();

            var filter = Builders<T>.Filter.Eq("_id", ObjectId.Parse(modelId));

            // Replaces the whole stored document with no upsert, so an id that matches nothing
            // writes nothing.
            await _collection.ReplaceOneAsync(filter, model);
        }

        public async Task UpdateManyAsync(List<T> models)
        {
            var updateRequests = new List<WriteModel<T>>();

            foreach (var model in models)
            {
                var modelId = typeof(T).GetProperty("Id").GetValue(model).ToString();
                var filter = Builders<T>.Filter.Eq("_id", ObjectId.Parse(modelId));

                // WriteModel, MongoDB'ye toplu yazma işlemlerini temsil eder.
                updateRequests.Add(new ReplaceOneModel<T>(filter, model));
            }

            // Sends all replacements in one bulk round trip. The driver rejects an empty request
            // list, so an empty input throws here.
            await _collection.BulkWriteAsync(updateRequests);
        }



        public virtual async Task DeleteAsync(Expression<Func<T, bool>> predicate)
        {
            // Removes every document matching the predicate, not just the first.
            await _collection.DeleteManyAsync(predicate);
        }

        public virtual IQueryable<T> Where(Expression<Func<T, bool>> predicate)
        {
            return _collection.AsQueryable().Where(predicate);
        }

        public virtual async Task<T> FindOne(Expression<Func<T, bool>> predicate)
        {
            return await _collection.Find(predicate).FirstOrDefaultAsync();
        }

        public virtual async Task<List<T>> Find(Expression<Func<T, bool>> predicate)
        {
            return await _collection.Find(predicate).ToListAsync();
        }

        public virtual IQueryable<T> SelectAllAsQuerable()
        {
            return _collection.AsQueryable();
        }

        public async Task<List<T>> GetAllAsync()
        {
            return await _collection.Find(Builders<T>.Filter.Empty).ToListAsync();
        }

        public async Task<List<TEntity>> ExecuteQueryAsync<TEntity>(IQueryable<TEntity> query)
        {
            // The cast only succeeds for a queryable that came from this driver's AsQueryable. An
            // Entity Framework or in-memory queryable throws InvalidCastException.
            return await ((IMongoQueryable<TEntity>)query).ToListAsync();
        }


        public async Task<long> CountAsync<TEntity>(IQueryable<TEntity> query)
        {
            return await ((IMongoQueryable<TEntity>)query).CountAsync();
        }
    }
}
