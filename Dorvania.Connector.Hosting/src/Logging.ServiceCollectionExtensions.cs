/*
 * Registers a singleton built by ActivatorUtilities, which matches the extra arguments to
 * constructor parameters by type and resolves the remaining parameters from the container.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Dorvania.Connector.Hosting
{
	/// <summary>
	/// Extensions on <see cref="IServiceCollection"/>.
	/// </summary>
	public static class ServiceCollectionExtensions
	{
        /// <summary>
        /// The factory runs on the first resolution of TService, and the same args array is used
        /// for that one instance.
        /// </summary>
        public static IServiceCollection AddSingletonWithArguments<TService, TImpl>(this IServiceCollection svcs, params object[] args)
            where TImpl : class, TService
            where TService : class
            => svcs.AddSingleton<TService>(s => (TService)ActivatorUtilities.CreateInstance(s, typeof(TImpl), args));
    }
}
