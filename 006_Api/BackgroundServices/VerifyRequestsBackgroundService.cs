/*
 * Runs IVerifyRequestsService.Handle once a minute, each time in a new scope, through the
 * PeriodicBackgroundService loop, which logs failures and keeps going.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.Objects.Shared;
using Infrastructure.HealthChecks;
using Microsoft.Extensions.Options;

namespace Api.BackgroundServices;

public class VerifyRequestsBackgroundService : PeriodicBackgroundService
{
    public VerifyRequestsBackgroundService(IServiceScopeFactory scopeFactory, IOptions<AppConfig> appConfig,
        ISystemBackgroundworkerExceptionLogger systemBackgroundworkerExceptionLogger, BackgroundServicesHealthRegistry registry)
        : base(scopeFactory, appConfig, systemBackgroundworkerExceptionLogger, registry)
    {
    }

    /// <summary>
    /// The minute is counted after each Handle ends, so runs never overlap even if one takes longer
    /// than a minute.
    /// </summary>
    protected override TimeSpan Interval => TimeSpan.FromMinutes(1);

    protected override Task Run(IServiceProvider services) => services.GetRequiredService<IVerifyRequestsService>().Handle();
}
