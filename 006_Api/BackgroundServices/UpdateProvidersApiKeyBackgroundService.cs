/*
 * Hourly job, run through PeriodicBackgroundService, that updates the providers' API keys and then
 * reloads the clients cache.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.Objects.Shared;
using Domain.Enums;
using Infrastructure.HealthChecks;
using Microsoft.Extensions.Options;

namespace Api.BackgroundServices;

public class UpdateProvidersApiKeyBackgroundService : PeriodicBackgroundService
{
    public UpdateProvidersApiKeyBackgroundService(IServiceScopeFactory scopeFactory, IOptions<AppConfig> appConfig,
        ISystemBackgroundworkerExceptionLogger systemBackgroundworkerExceptionLogger, BackgroundServicesHealthRegistry registry)
        : base(scopeFactory, appConfig, systemBackgroundworkerExceptionLogger, registry)
    {
    }

    protected override TimeSpan Interval => TimeSpan.FromHours(1);

    // The searches read the providers' keys from the clients cache, so it is reloaded with the new keys.
    protected override async Task Run(IServiceProvider services)
    {
        // Both calls are awaited in order within the scope of this pass. If the key update throws,
        // the cache reload is skipped and the base class logs the exception.
        await services.GetRequiredService<IUpdateProvidersApiKeyService>().ExecuteAsync(new List<ProviderType>());
        await services.GetRequiredService<IClientsMemoryCache>().Update();
    }
}
