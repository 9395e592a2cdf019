/*
 * Runs the active-route update for each supported provider, once at start-up and then every twelve
 * hours. Each run is recorded in the shared BackgroundServicesHealthRegistry under the class name,
 * where BackgroundServiceStatusController reads it. A run opens a fresh DI scope for the mediator
 * and the update service, fetches the provider ids, and calls the update for each one with no
 * current user. A failure for one provider is logged and marks the run as an error, but the
 * remaining providers still run.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.Services.Panel.Bookings.VairableDefinitions;
using Application.UseCases.Panel.Partners.Providers.Queries;
using Infrastructure.HealthChecks;
using MediatR;

namespace Panel.Infrastracture.BackgroundServices
{
    public class UpdateProvidersActiveRoutesBackgroundService : BackgroundService
    {
        public IServiceProvider Services { get; }
        private readonly IServiceScopeFactory _scopeFactory;
        private readonly ISystemBackgroundworkerExceptionLogger _systemBackgroundworkerExceptionLogger;
        private readonly BackgroundServicesHealthRegistry _backgroundServicesHealthRegistry;

        public UpdateProvidersActiveRoutesBackgroundService(
            IServiceProvider services,
            IServiceScopeFactory scopeFactory,
            ISystemBackgroundworkerExceptionLogger systemBackgroundworkerExceptionLogger,
            BackgroundServicesHealthRegistry registry)
        {
            Services = services;
            _scopeFactory = scopeFactory;
            _systemBackgroundworkerExceptionLogger = systemBackgroundworkerExceptionLogger;
            _backgroundServicesHealthRegistry = registry;
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            _backgroundServicesHealthRegistry.SetRunning(this.GetType().Name);
            while (!stoppingToken.IsCancellationRequested)
            {
                bool hasError = false;
                try
                {
                    _backgroundServicesHealthRegistry.SetTotalExecution(this.GetType().Name);
                    // Scoped services resolved here are disposed with the scope at the end of each
                    // run, instead of living as long as the hosted service.
                    using (var scope = _scopeFactory.CreateScope())
                    {
                        var mediator = scope.ServiceProvider.GetRequiredService<IMediator>();
                        var _updateActiveRoutesService = scope.ServiceProvider.GetRequiredService<IUpdateActiveRoutesService>();
                        var supportedProviderIds = await mediator.Send(new GetSupportedActiveRouteProviderIdsQuery());
                        foreach (var providerId in supportedProviderIds)
                        {
                            try
                            {
                                await _updateActiveRoutesService.Handle(providerId: providerId, currentUserId: null);
                            }
                            catch (Exception ex)
                            {
                                hasError = true;
                                _systemBackgroundworkerExceptionLogger.Write(ex);
                            }
                        }
                    }

                    // Each run produces one health result. With three providers where only the
                    // second throws, the third still runs and the run is recorded once as an
                    // error.
                    if (hasError)
                    {
                        _backgroundServicesHealthRegistry.SetError(this.GetType().Name);
                    }
                    else
                    {
                        _backgroundServicesHealthRegistry.SetSuccess(this.GetType().Name);
                    }

                    await Task.Delay(TimeSpan.FromHours(12), stoppingToken);
                }
                catch (Exception ex)
                {
                    // Reached when the provider query or scope setup fails, and also when the
                    // 12-hour wait is cancelled, because Task.Delay then throws
                    // OperationCanceledException. The wait below then throws at once on the
                    // cancelled token and is swallowed, so the loop can exit.
                    _backgroundServicesHealthRegistry.SetError(this.GetType().Name);
                    _systemBackgroundworkerExceptionLogger.Write(ex);
                    try
                    {
                        await Task.Delay(TimeSpan.FromHours(12), stoppingToken);
                    }
                    catch (OperationCanceledException)
                    {
                    }
                }
            }

            _backgroundServicesHealthRegistry.SetStopped(this.GetType().Name);
        }

        public override async Task StopAsync(CancellationToken stoppingToken)
        {
            await base.StopAsync(stoppingToken);
        }
    }
}
