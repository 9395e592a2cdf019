/*
 * Exercises two services from the shared fixture: the cache repository, for a stored value and a
 * missing key, and the client credit transactions procedure, which lists credits with the balance
 * before and after each one.
 */
using Application.Contracts.Persistence.Panel;
using Application.Contracts.Persistence.Shared;
using Domain.Models.Partners;
using Microsoft.Extensions.DependencyInjection;

namespace Persistence.Tests;

[Collection("Persistence")]
public class CacheAndProcedureTests(PersistenceFixture fixture)
{
    [Fact]
    public async Task RedisCacheReturnsWhatWasStoredAndDefaultForMissingKeys()
    {
        var cache = fixture.Services.GetRequiredService<IMemoryCachRepository<List<string>>>();
        // A fresh Guid in the key keeps this entry apart from entries written by any other run.
        var key = "persistence-tests:" + Guid.NewGuid();

        await cache.CacheSet(key, ["IKA", "IST"], TimeSpan.FromMinutes(1));

        Assert.Equal(["IKA", "IST"], await cache.CacheGet(key));
        Assert.Null(await cache.CacheGet(key + ":missing"));
    }

    [Fact]
    public async Task CreditTransactionsListTheClientsCreditsWithARunningBalance()
    {
        using (var scope = fixture.Services.CreateScope())
        {
            // The credit is saved and its scope disposed before the procedure runs in a second
            // scope.
            var credits = scope.ServiceProvider.GetRequiredService<IRepository<ClientCreditsModel>>();
            await credits.AddAsync(new ClientCreditsModel { ClientId = 1, ChangeDateTime = new DateTime(2026, 2, 1), Amount = -2500, ExchangeRate = 1, Comment = "Correction", ClientCreditTypeId = 1, RegDateTime = DateTime.UtcNow, ModUserId = 1 });
            await credits.SaveChangesAsync();
        }

        using var listing = fixture.Services.CreateScope();
        var transactions = listing.ServiceProvider.GetRequiredService<IClientCreditTransactionsProcedure>().Execute(1, 1);

        Assert.Equal(2, transactions.Count);
        // Client 1 is expected to hold a seeded credit of 100000 before this test; each row's
        // remaining credit is its previous credit plus its amount: 0 + 100000 = 100000, then
        // 100000 - 2500 = 97500.
        Assert.Equal((1, 0m, 100000m, 100000m), (transactions[0].CreditChangeType, transactions[0].PrevCredit, transactions[0].Amount, transactions[0].RemaiedCredit));
        Assert.Equal((-1, 100000m, -2500m, 97500m), (transactions[1].CreditChangeType, transactions[1].PrevCredit, transactions[1].Amount, transactions[1].RemaiedCredit));
        Assert.Empty(listing.ServiceProvider.GetRequiredService<IClientCreditTransactionsProcedure>().Execute(999, 1));
    }
}
