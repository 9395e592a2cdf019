/*
 * Each pass of the loop creates a new DI scope and runs the subclass's Run in it. It records the
 * total, success or error count in the health registry under the concrete class name. A failure is
 * logged and the loop carries on. Derived classes supply only Interval and Run.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Objects.Shared;
using Infrastructure.HealthChecks;
using Microsoft.Extensions.Options;

namespace Api.BackgroundServices;

/// <summary>
/// Runs a job in its own scope at a fixed interval, on the instance whose AppConfig.HasMainThread
/// is true, and reports to the health registry.
/// </summary>
public abstract class PeriodicBackgroundService : BackgroundService
{
    private readonly IServiceScopeFactory _scopeFactory;
    private readonly IOptions<AppConfig> _appConfig;
    private readonly ISystemBackgroundworkerExceptionLogger _systemBackgroundworkerExceptionLogger;
    private readonly BackgroundServicesHealthRegistry _backgroundServicesHealthRegistry;

    protected PeriodicBackgroundService(IServiceScopeFactory scopeFactory, IOptions<AppConfig> appConfig,
        ISystemBackgroundworkerExceptionLogger systemBackgroundworkerExceptionLogger, BackgroundServicesHealthRegistry registry)
    {
        _scopeFactory = scopeFactory;
        _appConfig = appConfig;
        _systemBackgroundworkerExceptionLogger = systemBackgroundworkerExceptionLogger;
        _backgroundServicesHealthRegistry = registry;
    }

    protected abstract TimeSpan Interval { get; }

    protected abstract Task Run(IServiceProvider services);

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        // On other instances ExecuteAsync returns at once, so the service is never marked running
        // there.
        if (!_appConfig.Value.HasMainThread)
            return;

        var name = GetType().Name;
        _backgroundServicesHealthRegistry.SetRunning(name);
        while (!stoppingToken.IsCancellationRequested)
        {
            _backgroundServicesHealthRegistry.SetTotalExecution(name);
            try
            {
                // A new scope for each pass gives scoped services such as DbContexts a fresh
                // lifetime and disposes them after the run.
                using var scope = _scopeFactory.CreateScope();
                await Run(scope.ServiceProvider);
                _backgroundServicesHealthRegistry.SetSuccess(name);
            }
            catch (Exception ex)
            {
                _backgroundServicesHealthRegistry.SetError(name);
                _systemBackgroundworkerExceptionLogger.Write(ex);
            }

            try
            {
                // The wait starts when a run ends: a 10-second run with a one-minute interval
                // starts again about 70 seconds after its last start. Cancellation during the wait
                // is swallowed, so the loop ends through its condition and records Stopped.
                await Task.Delay(Interval, stoppingToken);
            }
            catch (OperationCanceledException)
            {
            }
        }
        _backgroundServicesHealthRegistry.SetStopped(name);
    }
}
