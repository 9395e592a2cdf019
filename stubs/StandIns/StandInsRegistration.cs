// Stands in for SQL Server (PostgreSQL through Npgsql, schema by EnsureCreated, rows from seed.json) and for MongoDB (documents in the same database, PostgresMongoRepository).
using Application.Contracts.Persistence.Shared;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
using Persistence.ApplicationDbContexts;

namespace StandIns;

public static class StandInsRegistration
{
    public static IServiceCollection UseStandIns(this IServiceCollection services, IConfiguration configuration)
    {
        // Legacy timestamp mode lets Npgsql write DateTime values of any Kind, as SQL Server
        // accepts them. The default mode rejects non-UTC values for timestamptz columns.
        AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
        var connectionString = configuration["StandIns:PostgresConnectionString"] ?? "Host=127.0.0.1;Database=backend;Username=postgres;Password=postgres";

        services.RemoveAll<DbContextOptions<MainDBContext>>();
        services.RemoveAll<DbContextOptions>();
        services.AddDbContext<MainDBContext>(options => options.UseNpgsql(connectionString).ReplaceService<IModelCustomizer, PostgresModelCustomizer>()
            .ReplaceService<IMethodCallTranslatorProvider, PostgresMethodCallTranslatorProvider>()
            .ReplaceService<IQuerySqlGeneratorFactory, PostgresQuerySqlGeneratorFactory>());

        services.RemoveAll(typeof(IMongoRepository<>));
        services.AddScoped(typeof(IMongoRepository<>), typeof(PostgresMongoRepository<>));

        services.AddHostedService<StandInsSeeder>();
        return services;
    }
}

public class StandInsSeeder(IServiceProvider services) : IHostedLifecycleService
{
    public async Task StartingAsync(CancellationToken cancellationToken)
    {
        using var scope = services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<MainDBContext>();
        // EnsureCreatedAsync returns true only when it creates the database, so seed.json is
        // loaded once and an existing database keeps its old schema.
        if (await db.Database.EnsureCreatedAsync(cancellationToken))
            await SeedData.LoadAsync(db, Path.Combine(AppContext.BaseDirectory, "seed.json"));
        // the Mongo stand-in's documents (PostgresMongoRepository), in whichever database the context uses
        await db.Database.ExecuteSqlRawAsync("CREATE TABLE IF NOT EXISTS mongo_documents (collection text, id text, document text NOT NULL, PRIMARY KEY (collection, id))", cancellationToken);
    }

    public Task StartAsync(CancellationToken cancellationToken) => Task.CompletedTask;
    public Task StartedAsync(CancellationToken cancellationToken) => Task.CompletedTask;
    public Task StoppingAsync(CancellationToken cancellationToken) => Task.CompletedTask;
    public Task StopAsync(CancellationToken cancellationToken) => Task.CompletedTask;
    public Task StoppedAsync(CancellationToken cancellationToken) => Task.CompletedTask;
}
