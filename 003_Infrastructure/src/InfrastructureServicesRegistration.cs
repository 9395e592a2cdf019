/*
 * Registers the infrastructure layer's services on the given collection and returns it for
 * chaining: a named HttpClient that decompresses responses, a singleton health registry, and the
 * marked types of this assembly.
 */
using Application;
using Infrastructure.HealthChecks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System.Net;

namespace Infrastructure;

public static class InfrastructureServicesRegistration
{
    public static IServiceCollection ConfigureInfrastructureServices(this IServiceCollection services, IConfiguration configuration)
    {
        // Clients taken from the factory under this name get GZip and Deflate bodies unpacked by
        // the handler.
        services.AddHttpClient("withDecompression")
            .ConfigurePrimaryHttpMessageHandler(() => new HttpClientHandler()
            {
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
            });

        // Health registry singleton
        services.AddSingleton<BackgroundServicesHealthRegistry>();
        services.AddMarkedServices(typeof(InfrastructureServicesRegistration).Assembly);

        return services;
    }
}
