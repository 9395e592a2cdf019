/*
 * Checks the generic repository and the transaction handler against the fixture's database. Each
 * step runs in its own scope so that reads see what was saved rather than entities an earlier
 * scope still holds.
 */
using Application.Contracts.Persistence.Shared;
using Domain.Models.VairableDefinitions;
using Microsoft.Extensions.DependencyInjection;
using System.Data;

namespace Persistence.Tests;

[Collection("Persistence")]
public class RepositoryTests(PersistenceFixture fixture)
{
    /// <summary>
    /// Reads in a new scope, so the result comes from the database. SingleOrDefaultAsync would
    /// throw if two countries shared a code, which is why each test uses codes no other test adds.
    /// </summary>
    private async Task<CountriesModel?> FindCountry(string code)
    {
        using var scope = fixture.Services.CreateScope();
        return await scope.ServiceProvider.GetRequiredService<IRepository<CountriesModel>>().SingleOrDefaultAsync(c => c.Code == code);
    }

    [Fact]
    public async Task AddUpdateDeleteAreSavedThroughTheContext()
    {
        using (var scope = fixture.Services.CreateScope())
        {
            var repository = scope.ServiceProvider.GetRequiredService<IRepository<CountriesModel>>();
            await repository.AddAsync(new CountriesModel { Code = "ZZ", Code3 = "ZZZ", Name = "Added" });
            await repository.SaveChangesAsync();
        }
        var added = await FindCountry("ZZ");
        Assert.Equal("Added", added!.Name);

        using (var scope = fixture.Services.CreateScope())
        {
            var repository = scope.ServiceProvider.GetRequiredService<IRepository<CountriesModel>>();
            // The entity came from a scope that is already disposed, so this scope's repository
            // gets it only through Update before saving.
            added.Name = "Updated";
            repository.Update(added);
            await repository.SaveChangesAsync();
        }
        Assert.Equal("Updated", (await FindCountry("ZZ"))!.Name);

        using (var scope = fixture.Services.CreateScope())
        {
            var repository = scope.ServiceProvider.GetRequiredService<IRepository<CountriesModel>>();
            // Delete takes only the Id; the row is expected to be gone once SaveChangesAsync runs.
            await repository.Delete(added.Id);
            await repository.SaveChangesAsync();
        }
        Assert.Null(await FindCountry("ZZ"));
    }

    [Fact]
    public async Task TransactionCommitsOnSuccessAndRollsBackAndCallsTheErrorHandlerOnFailure()
    {
        using (var scope = fixture.Services.CreateScope())
        {
            var repository = scope.ServiceProvider.GetRequiredService<IRepository<CountriesModel>>();
            await scope.ServiceProvider.GetRequiredService<ITransactionHandler>().ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
            {
                await repository.AddAsync(new CountriesModel { Code = "Y1", Name = "Committed" });
                await repository.SaveChangesAsync();
            });
        }
        Assert.NotNull(await FindCountry("Y1"));

        var errorHandled = false;
        using (var scope = fixture.Services.CreateScope())
        {
            var repository = scope.ServiceProvider.GetRequiredService<IRepository<CountriesModel>>();
            // SaveChangesAsync succeeds inside the action, and then the throw makes the handler
            // roll the transaction back, call the error callback and let the exception reach the
            // caller, which ThrowsAsync checks.
            await Assert.ThrowsAsync<InvalidOperationException>(() => scope.ServiceProvider.GetRequiredService<ITransactionHandler>().ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
            {
                await repository.AddAsync(new CountriesModel { Code = "Y2", Name = "Rolled back" });
                await repository.SaveChangesAsync();
                throw new InvalidOperationException("action failed");
            }, () => { errorHandled = true; return Task.CompletedTask; }));
        }
        Assert.True(errorHandled);
        // The row saved before the throw is gone, so that save was undone together with the
        // transaction.
        Assert.Null(await FindCountry("Y2"));
    }
}
