/*
 * Registers the executing assembly's MediatR handlers with ValidationBehaviors<,> as a pipeline
 * behavior, its FluentValidation validators, its marker-interface services, and each concrete
 * class implementing any of the four supplier interfaces. AddMarkedServices scans the assembly's
 * concrete classes, picks the class's marker to set the lifetime, and registers the class under
 * every non-marker interface it has. Supplier classes are added as scoped under each matching
 * interface, so several implementations of one interface stay side by side in the container.
 */
using Application.Behaviors;
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.Contracts.Common;
using FluentValidation;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System.Reflection;

namespace Application
{
    public static class ApplicationServicesRegistration
    {
        public static IServiceCollection ConfigureApplicationServices(this IServiceCollection services, IConfiguration configuration)
        {
            services.AddMediatR(cfg =>
            {
                cfg.RegisterServicesFromAssembly(System.Reflection.Assembly.GetExecutingAssembly());
                // The open generic form lets MediatR close ValidationBehaviors<,> for every
                // request and response pair it handles.
                cfg.AddOpenBehavior(typeof(ValidationBehaviors<,>));
            });
            services.AddValidatorsFromAssembly(Assembly.GetExecutingAssembly());
            services.AddMarkedServices(Assembly.GetExecutingAssembly());

            // The suppliers' search, reserve, issue and retrieve services, which the flight services take as lists.
            Type[] providerServices = [typeof(IFlightProviderSearchService), typeof(IFlightReserveProviderService), typeof(IFlightIssueProviderService), typeof(IFlightRetrieveProviderService)];
            // Intersect keeps only the four supplier interfaces, so a class implementing two of
            // them is registered once under each, and its other interfaces are ignored here.
            foreach (var type in Assembly.GetExecutingAssembly().GetTypes().Where(t => t.IsClass && !t.IsAbstract))
                foreach (var service in type.GetInterfaces().Intersect(providerServices))
                    services.AddScoped(service, type);

            return services;
        }

        /// <summary>
        /// Registers every class of the given assemblies that implements IScoped, ISingleton or
        /// ITransient under each of its other interfaces, with the marker's lifetime.
        /// </summary>
        public static IServiceCollection AddMarkedServices(this IServiceCollection services, params Assembly[] assemblies)
        {
            var markers = new Dictionary<Type, ServiceLifetime>
            {
                [typeof(IScoped)] = ServiceLifetime.Scoped,
                [typeof(ISingleton)] = ServiceLifetime.Singleton,
                [typeof(ITransient)] = ServiceLifetime.Transient
            };
            foreach (var type in assemblies.SelectMany(a => a.GetTypes()).Where(t => t.IsClass && !t.IsAbstract))
            {
                var interfaces = type.GetInterfaces();
                // When a class carries more than one marker, the first one the dictionary yields
                // decides the lifetime.
                var marker = markers.Keys.FirstOrDefault(interfaces.Contains);
                if (marker == null)
                    continue;
                // Marker interfaces themselves are skipped, so a class whose only interface is its
                // marker ends up with no registration.
                foreach (var serviceType in interfaces.Where(i => !markers.ContainsKey(i)))
                {
                    // For an open generic class such as Repo<T> implementing IRepo<T>,
                    // GetInterfaces returns IRepo<T> built from the class's own parameter, so the
                    // definition IRepo<> is registered instead and the container closes it per
                    // requested type.
                    var service = serviceType.IsGenericType && type.IsGenericTypeDefinition ? serviceType.GetGenericTypeDefinition() : serviceType;
                    services.Add(new ServiceDescriptor(service, type, markers[marker]));
                }
            }
            return services;
        }
    }
}
