/*
 * Registers the persistence layer for dependency injection. It binds the AppConfig section for
 * options and also reads it once here for the SQL Server and Redis connection strings, then
 * registers the EF Core, Mongo and Redis cache repositories with their lifetimes. If the
 * configuration has no AppConfig section, appConfig is null and resolving the context or the Redis
 * connection fails.
 */
using Application.Contracts.Persistence.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Objects.Shared;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Persistence.ApplicationDbContexts;
using Persistence.Contents;
using Persistence.MongoRepositories;
using Persistence.Procedures;
using Persistence.RedisMemoryCachRepositories;
using Persistence.Repositories;
using StackExchange.Redis;

namespace Persistence;

public static class PersistenceServicesRegistration
{
    public static IServiceCollection ConfigurePersistenceServices(this IServiceCollection services, IConfiguration configuration)
    {
        var appConfig = configuration.GetSection("AppConfig").Get<AppConfig>();
        services.Configure<AppConfig>(configuration.GetSection("AppConfig"));

        services.AddDbContext<MainDBContext>(options => options.UseSqlServer(appConfig.connectionString));
        // Each resolution of IMainDBContext builds a new context. It is not the scoped
        // MainDBContext that TransactionHandler receives, so work done through it is outside that
        // handler's transactions.
        services.AddTransient<IMainDBContext>(sp => new MainDBContext(sp.GetRequiredService<DbContextOptions<MainDBContext>>()));

        services.AddScoped(typeof(IRepository<>), typeof(Repository<>));
        services.AddTransient(typeof(ITransientRepository<>), typeof(TransientRepository<>));
        services.AddScoped<IQueryExecuter, QueryExecuter.QueryExecuter>();
        services.AddScoped<ITransactionHandler, TransactionHandler.TransactionHandler>();
        services.AddScoped<IClientCreditTransactionsProcedure, ClientCreditTransactionsProcedure>();

        services.AddScoped(typeof(IMongoRepository<>), typeof(MongoRepository<>));

        // One Redis connection for the application's lifetime, opened on first resolution. The
        // cache repositories are singletons as well, so they can hold it.
        services.AddSingleton<IConnectionMultiplexer>(_ => ConnectionMultiplexer.Connect(appConfig.redisConnectionString));
        services.AddSingleton(typeof(IMemoryCachRepository<>), typeof(MemoryCachRepository<>));

        return services;
    }
}
