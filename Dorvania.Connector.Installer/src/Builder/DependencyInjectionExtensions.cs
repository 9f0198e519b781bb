/*
 * Wraps the framework's TryAddSingleton overloads so they return the service collection and can be
 * chained with the fluent registration calls in the host builder extensions.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Dorvania.Connector.Installer.Builder
{
    internal static class DependencyInjectionExtensions
    {
        public static IServiceCollection TryAddSingleton<T>(this IServiceCollection services, T instance)
            where T : class
        {
            // A registration is skipped when the service type already has one, so an earlier
            // registration wins.
            ServiceCollectionDescriptorExtensions.TryAddSingleton(services, instance);
            return services;
        }

        public static IServiceCollection TryAddSingleton<TService, TImpl>(this IServiceCollection services)
            where TService : class
            where TImpl : class, TService
        {
            ServiceCollectionDescriptorExtensions.TryAddSingleton<TService, TImpl>(services);
            return services;
        }
    }
}
