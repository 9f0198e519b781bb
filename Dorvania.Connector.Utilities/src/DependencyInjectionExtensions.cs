using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Dorvania.Connector.Utilities
{
    /// <summary>
    /// Wrappers around Microsoft DI registration that return the collection so calls can be
    /// chained.
    /// </summary>
    public static class DependencyInjectionExtensions
    {
        /// <summary>
        /// Does nothing if the service type is already registered.
        /// </summary>
        public static IServiceCollection TryAddSingleton<T>(
            this IServiceCollection services,
            T instance)
            where T : class
        {
            // Calling through the class name binds to the library method instead of recursing into
            // this extension with the same signature.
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

        /// <summary>
        /// Registers the given singleton service as the implementation for the given interface for service type (replacing any existing configuration)
        /// </summary>
        /// <typeparam name="T">Service type</typeparam>
        /// <param name="services">The services to modify</param>
        /// <param name="instance">The implementation of the service</param>
        /// <returns>The services after modification</returns>
        public static IServiceCollection ReplaceOrAddSingleton<T>(
            this IServiceCollection services,
            T instance) where T : class =>
            services.ReplaceOrAddSingleton(typeof(T), instance);

        /// <summary>
        /// Registers a given singleton service type of TImpl as the implementation for the given interface for type T (replacing any existing configuration)
        /// </summary>
        /// <typeparam name="T">Service type</typeparam>
        /// <typeparam name="TImpl">Implementation type</typeparam>
        /// <param name="services">The services to modify</param>
        /// <returns>The services after modification</returns>
        public static IServiceCollection ReplaceOrAddSingleton<T, TImpl>(this IServiceCollection services)
            where T : class
            where TImpl : T =>
            services.ReplaceOrAddSingleton(typeof(T), typeof(TImpl));

        /// <summary>
        /// Registers the given singleton instance as the implementation for the given service type (replacing any existing configuration)
        /// </summary>
        /// <param name="services">The services to modify</param>
        /// <param name="serviceType">The service to implement</param>
        /// <param name="implementationInstance">The instance to use</param>
        /// <returns>The services after modification</returns>
        public static IServiceCollection ReplaceOrAddSingleton(
            this IServiceCollection services,
            Type serviceType,
            object implementationInstance) =>
            services.ReplaceOrAdd(ServiceDescriptor.Singleton(serviceType, implementationInstance));

        /// <summary>
        /// Registers a given singleton service type as the implementation for the given service type (replacing any existing configuration)
        /// </summary>
        /// <param name="services">The services to modify</param>
        /// <param name="serviceType">The service to implement</param>
        /// <param name="implementationType">The instance of the service</param>
        /// <returns>The services after modification</returns>
        public static IServiceCollection ReplaceOrAddSingleton(
            this IServiceCollection services,
            Type serviceType,
            Type implementationType) =>
            services.ReplaceOrAdd(ServiceDescriptor.Singleton(serviceType, implementationType));

        /// <summary>
        /// Registers a given service descriptor as the implementation for the given service type (replacing any existing configuration)
        /// </summary>
        /// <param name="services">The services to modify</param>
        /// <param name="serviceDescriptor">The service descriptor to use</param>
        /// <returns>The services after modification</returns>
        public static IServiceCollection ReplaceOrAdd(this IServiceCollection services, ServiceDescriptor serviceDescriptor)
        {
            //https://github.com/aspnet/Extensions/issues/708

            for (var i = 0; i < services.Count; i++)
            {
                // Only the first descriptor for the service type is replaced, in its position.
                // Later duplicates stay, and since DI resolves the last registration, such a
                // duplicate still wins for single resolution.
                if (services[i].ServiceType == serviceDescriptor.ServiceType)
                {
                    services[i] = serviceDescriptor;

                    return services;
                }
            }

            // With no match the descriptor is appended, so it becomes the last registration.
            services.Add(serviceDescriptor);

            return services;
        }
    }
}
