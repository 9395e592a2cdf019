using Application.Contracts.Application.Logger.Api;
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

    protected override Task Run(IServiceProvider services) => services.GetRequiredService<IUpdateProvidersApiKeyService>().ExecuteAsync(new List<ProviderType>());
}
