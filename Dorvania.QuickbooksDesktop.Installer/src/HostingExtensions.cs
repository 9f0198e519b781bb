/*
 * Registers TService as a singleton built by ActivatorUtilities.CreateInstance, which fills
 * constructor parameters from the given arguments by type and resolves the rest from the
 * container; the instance is created on first resolution.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Dorvania.QuickbooksDesktop.Installer
{
    internal static class HostingExtensions
    {
        public static IServiceCollection AddSingleton<TService, TImpl>(
            this IServiceCollection services,
            params object[] constructorArguments)
            where TService : class
            where TImpl : TService
        {
            return services.AddSingleton<TService>(svcs =>
                (TService) ActivatorUtilities.CreateInstance<TImpl>(svcs, constructorArguments)
            );
        }
    }
}
