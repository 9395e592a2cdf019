using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Application
{
    public static class ApplicationServicesRegistration
    {
        public static IServiceCollection ConfigureApplicationServices(this IServiceCollection services, IConfiguration configuration)
        {
            services.AddMediatR(cfg =>
            {
                // Scans only the assembly containing this class, so MediatR handlers in other
                // assemblies are not picked up here.
                cfg.RegisterServicesFromAssembly(System.Reflection.Assembly.GetExecutingAssembly());
            });

            return services;
        }
    }
}
