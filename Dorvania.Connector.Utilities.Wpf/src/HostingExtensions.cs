/*
 * Registers WPF with a generic host: the application proxy as a singleton and a hosted service
 * that runs the WPF dispatcher on its own thread with TWindow as the main window. Every overload
 * funnels into the IServiceCollection forms, and the configure callback reaches the hosted service
 * as an explicit constructor argument rather than through the container.
 */
using System;
using System.Windows;
using Dorvania.Connector.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace Dorvania.Connector.Utilities.Wpf
{
	public static class HostingExtensions
	{
		public static IHostBuilder AddWpf<TWindow>(this IHostBuilder hostBuilder)
			where TWindow : Window, new()
		{
			return hostBuilder.AddWpf<TWindow>(_ => { });
		}
		
		/// <summary>
		/// Services are registered when the host is built, not when this is called.
		/// </summary>
		public static IHostBuilder AddWpf<TWindow>(this IHostBuilder hostBuilder, System.Action<IApplicationProxy> configureApplication)
			where TWindow : Window, new()
		{
			return hostBuilder.ConfigureServices(services =>
			{
				services.AddWpf<TWindow>(configureApplication);
			});
		}
		
		/// <summary>
		/// ActivatorUtilities resolves logger, lifetime and proxy from the container and takes
		/// configureApplication from the supplied argument.
		/// </summary>
		public static IServiceCollection AddWpf<TWindow>(this IServiceCollection services, System.Action<IApplicationProxy> configureApplication)
			where TWindow : Window, new()
		{
			return services.TryAddConnectorLogging()
				.AddSingleton<IApplicationProxy, ApplicationProxy>()
				.AddHostedService(svcPvdr => ActivatorUtilities.CreateInstance<WpfDispatcherHostedService<TWindow>>(svcPvdr, configureApplication));
		}
		
		/// <summary>
		/// Wraps the two-argument callback into the one-argument form, closing over the provider
		/// that built the hosted service.
		/// </summary>
		public static IServiceCollection AddWpf<TWindow>(this IServiceCollection services, Action<IApplicationProxy, IServiceProvider> configureApplication)
			where TWindow : Window, new()
		{
			return services.TryAddConnectorLogging()
				.AddSingleton<IApplicationProxy, ApplicationProxy>()
				.AddHostedService(svcPvdr => ActivatorUtilities.CreateInstance<WpfDispatcherHostedService<TWindow>>(svcPvdr,
					new System.Action<IApplicationProxy>(proxy => configureApplication(proxy, svcPvdr))));
		}
	}
}
