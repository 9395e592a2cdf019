// Stands in for MongoDB: a document store behind IMongoRepository<T>, collections by name, LINQ over the stored documents.
// The documents are kept as BSON's JSON text in the table mongo_documents (collection, id, document) of the PostgreSQL
// stand-in database, so every program on the machine reads the same documents; queries run over a collection's documents in memory.
using Application.Contracts.Persistence.Shared;
using Microsoft.EntityFrameworkCore;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;
using Npgsql;
using Persistence.ApplicationDbContexts;
using System.Linq.Expressions;

namespace StandIns;

public class PostgresMongoRepository<T> : IMongoRepository<T> where T : class
{
    private static readonly JsonWriterSettings Json = new() { OutputMode = JsonOutputMode.CanonicalExtendedJson };
    private readonly string _connectionString;
    private string _collection;

    public PostgresMongoRepository(MainDBContext db)
    {
        _connectionString = db.Database.GetConnectionString();
        var name = typeof(T).Name;
        SetManualCollection(name.EndsWith("Model") ? name[..^"Model".Length] : name);
    }

    public void SetManualCollection(string collectionName) => _collection = collectionName;

    private NpgsqlCommand Command(NpgsqlConnection connection, string sql, params object[] values)
    {
        var command = new NpgsqlCommand(sql, connection);
        foreach (var value in values.Prepend(_collection)) command.Parameters.Add(new NpgsqlParameter { Value = value });
        return command;
    }

    private List<T> Documents()
    {
        using var connection = new NpgsqlConnection(_connectionString);
        connection.Open();
        using var reader = Command(connection, "SELECT document FROM mongo_documents WHERE collection = $1").ExecuteReader();
        var documents = new List<T>();
        while (reader.Read()) documents.Add(BsonSerializer.Deserialize<T>(reader.GetString(0)));
        return documents;
    }

    private async Task Write(string sql, IEnumerable<T> models)
    {
        await using var connection = new NpgsqlConnection(_connectionString);
        await connection.OpenAsync();
        foreach (var model in models)
            await Command(connection, sql, IdOf(model).ToString(), model.ToJson(Json)).ExecuteNonQueryAsync();
    }

    private static object IdOf(T model) => typeof(T).GetProperty("Id")?.GetValue(model);

    public Task InsertOneAsync(T model) => InsertManyAsync([model]);

    public Task InsertManyAsync(List<T> models)
    {
        var id = typeof(T).GetProperty("Id");
        foreach (var model in models)
            if (id?.PropertyType == typeof(ObjectId) && (ObjectId)id.GetValue(model) == ObjectId.Empty)
                id.SetValue(model, ObjectId.GenerateNewId());
        return Write("INSERT INTO mongo_documents (collection, id, document) VALUES ($1, $2, $3)", models);
    }

    public Task UpdateAsync(T model) => UpdateManyAsync([model]);

    public Task UpdateManyAsync(List<T> models) => Write("UPDATE mongo_documents SET document = $3 WHERE collection = $1 AND id = $2", models);

    public async Task DeleteAsync(Expression<Func<T, bool>> predicate)
    {
        var ids = Documents().Where(predicate.Compile()).Select(d => IdOf(d).ToString()).ToArray();
        await using var connection = new NpgsqlConnection(_connectionString);
        await connection.OpenAsync();
        await Command(connection, "DELETE FROM mongo_documents WHERE collection = $1 AND id = ANY($2)", [ids]).ExecuteNonQueryAsync();
    }

    public IQueryable<T> Where(Expression<Func<T, bool>> predicate) => SelectAllAsQuerable().Where(predicate);
    public Task<T?> FindOne(Expression<Func<T, bool>> predicate) => Task.FromResult(Documents().AsQueryable().FirstOrDefault(predicate));
    public Task<List<T>> Find(Expression<Func<T, bool>> predicate) => Task.FromResult(Documents().AsQueryable().Where(predicate).ToList());
    /// <summary>
    /// A MongoDB driver queryable runs only when it is enumerated, but this one reads the whole
    /// collection at the call. Later Where clauses filter that snapshot in memory.
    /// </summary>
    public IQueryable<T> SelectAllAsQuerable() => Documents().AsQueryable();
    public Task<List<T>> GetAllAsync() => Task.FromResult(Documents());
    /// <summary>
    /// The query runs synchronously and the task is already complete when returned, while a
    /// driver's ToListAsync would await the server.
    /// </summary>
    public Task<List<TEntity>> ExecuteQueryAsync<TEntity>(IQueryable<TEntity> query) => Task.FromResult(query.ToList());
    public Task<long> CountAsync<TEntity>(IQueryable<TEntity> query) => Task.FromResult(query.LongCount());
}
