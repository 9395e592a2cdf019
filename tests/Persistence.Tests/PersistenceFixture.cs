/*
 * Builds the same service registrations the hosts use, pointed at a database of its own, and
 * prepares that database once before the tests that share this fixture run.
 */
using Application;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Persistence;
using Persistence.ApplicationDbContexts;
using StandIns;

namespace Persistence.Tests;

/// <summary>
/// The services the hosts compose, on a database of its own, created and seeded once for the collection.
/// </summary>
public class PersistenceFixture : IAsyncLifetime
{
    public ServiceProvider Services { get; }

    public PersistenceFixture()
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["AppConfig:connectionString"] = "Server=unused",
            ["AppConfig:redisConnectionString"] = "127.0.0.1:6379",
            ["StandIns:PostgresConnectionString"] = "Host=127.0.0.1;Database=backend_persistence_tests;Username=postgres;Password=postgres"
        }).Build();
        var services = new ServiceCollection().AddLogging();
        services.ConfigureApplicationServices(configuration);
        services.ConfigurePersistenceServices(configuration);
        services.UseStandIns(configuration);
        Services = services.BuildServiceProvider();
    }

    public async Task InitializeAsync()
    {
        // The database is dropped first so each run starts from nothing rather than from rows left
        // by an earlier run.
        using (var scope = Services.CreateScope())
            await scope.ServiceProvider.GetRequiredService<MainDBContext>().Database.EnsureDeletedAsync();
        // No host runs here, so the fixture calls StartingAsync itself on the hosted services that
        // implement it. This is where the database is expected to be recreated and seeded before
        // any test reads it.
        foreach (var service in Services.GetServices<IHostedService>().OfType<IHostedLifecycleService>())
            await service.StartingAsync(default);
    }

    public Task DisposeAsync() => Services.DisposeAsync().AsTask();
}

[CollectionDefinition("Persistence")]
public class PersistenceCollection : ICollectionFixture<PersistenceFixture>;
