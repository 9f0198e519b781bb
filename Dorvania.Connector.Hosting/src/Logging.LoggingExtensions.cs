using Dorvania.Connector.Logging;
using Dorvania.Connector.Logging.FileLogging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using System;
using System.Linq;

namespace Dorvania.Connector.Hosting
{
	/// <summary>
	/// Extension methods for <see cref="IHostBuilder"/> used to simplify setup of usual logging. It supports CLI args, process start, code inline, etc.
	/// </summary>
	public static class LoggingExtensions
	{
		/// <summary>
		/// Provides the recommended service collection registration for all logging used by connectors.
		/// </summary>
		/// <param name="builder">The <see cref="IHostBuilder"/> in which to provision the supported environment.</param>
		/// <returns>The supplied <see cref="IHostBuilder"/> object.</returns>
		/// <remarks>
		/// <para> Registers Connector base services for use with native 'nlog.config' rules. </para>
		/// <para> <see cref="IConfigurationProvider"/>  for service configurations stored in Environment variables</para>
		/// <para> <see cref="ILogger"/> service that decorates multiple backend <see cref="ILocalLogger"/> services provided withing 'nlog.config' rules. </para>
		/// <para> <see cref="GlobalExceptionLoggingService"/> (IHostedService) to handle otherwise uncaught exceptions. </para>
		/// <para> logging config,                                        ^ </para>
		/// <para> log called (with exception) -> ILogger -> ILocalLogger -1+> FileLogger||Azure|+| </para>
		/// <para> for common logging and instrumentation experiences.    v </para>
		/// </remarks>
		public static IHostBuilder UseConnectorLogging(this IHostBuilder builder) => 
			builder.ConfigureServices((Action<Microsoft.Extensions.DependencyInjection.IServiceCollection>)(b =>
			{
                // The cast picks the overload of ConfigureServices that takes only the service
                // collection. The registration is deferred until the host builds, and the ILogger
                // check in TryAddConnectorLogging runs at that point.
                TryAddConnectorLogging(svcs: b);
            }));

        /// <summary>
        /// Provides the recommended service collection registration for all logging used by connectors.
        /// </summary>
        /// <param name="builder">The <see cref="IHostBuilder"/> in which to provision the supported environment.</param>
        /// <param name="nlogLoggerName">The name used by NLog to resolve the current <see cref="ILoggerFactory"/> instance to use as the base <see cref="ILocalLogger"/> implementation.</param>
        /// <returns>The supplied <see cref="IHostBuilder"/> object.</returns>
        /// <remarks>
        /// <para> Registers Connector base services for use with native 'nlog.config' rules. </para>
        /// <para> <see cref="IConfigurationProvider"/>  for service configurations stored in Environment variables</para>
        /// <para> <see cref="ILogger"/> service that decorates multiple backend <see cref="ILocalLogger"/> services provided withing 'nlog.config' rules. </para>
        /// <para> <see cref="GlobalExceptionLoggingService"/> (IHostedService) to handle otherwise uncaught exceptions. </para>
        /// <para> logging config,                                        ^ </para>
        /// <para> log called (with exception) -> ILogger -> ILocalLogger -1+> FileLogger||Azure|+| </para>
        /// <para> for common logging and instrumentation experiences.    v </para>
        /// </remarks>
        public static IHostBuilder UseConnectorLogging(this IHostBuilder builder, string nlogLoggerName)
        => builder.ConfigureServices(b => { TryAddConnectorLogging(svcs: b, nlogLoggerName); });

        /// <summary>
        /// Provides the recommended service collection registration for all logging used by connectors.
        /// </summary>
        /// <param name="builder">The <see cref="IHostBuilder"/> in which to provision the supported environment.</param>
        /// <param name="nlogLoggerName">The name used by NLog to resolve the current <see cref="ILoggerFactory"/> instance to use as the base <see cref="ILocalLogger"/> implementation.</param>
        /// <param name="logGlobalExceptions">Indicates whether the result of this method should register a service that pipes global exceptions to the logger backends.</param>
        /// <returns>The supplied <see cref="IHostBuilder"/> object.</returns>
        /// <remarks>
        /// <para> Registers Connector base services for use with native 'nlog.config' rules. </para>
        /// <para> <see cref="IConfigurationProvider"/>  for service configurations stored in Environment variables</para>
        /// <para> <see cref="ILogger"/> service that decorates multiple backend <see cref="ILocalLogger"/> services provided withing 'nlog.config' rules. </para>
        /// <para> For use cases where custom logging is needed (as opposed to operating with 'nlog.config' rules.)</para>
        /// <para> logging config,                                        ^ </para>
        /// <para> log called (with exception) -> ILogger -> ILocalLogger -1+> FileLogger||Azure|+| </para>
        /// <para> for common logging and instrumentation experiences.    v </para>
        /// </remarks>
        public static IHostBuilder UseConnectorLogging(this IHostBuilder builder, string nlogLoggerName, bool logGlobalExceptions)
		=> builder.ConfigureServices(b => { TryAddConnectorLogging(svcs: b, nlogLoggerName, logGlobalExceptions); });

		/// <summary>
		/// Provides the recommended service collection registration for all logging used by connectors.
		/// </summary>
		/// <param name="svcs">The collection of services onto which the minimum set of services will be registered to handle a typical logging situation for connectors.</param>
		/// <returns>The supplied collection of services.</returns> 
		/// <remarks>
		/// <para> Registers <see cref="IConfigurationProvider"/>  for service configurations stored in Environment variables 
		/// <para> Registers <see cref="ILogger"/> service that decorates multiple backend <see cref="ILocalLogger"/> services provided withing 'nlog.config' rules. </para>
		/// <para> logging config,                                        ^ </para>
		/// <para> log called (with exception) -> ILogger -> ILocalLogger -1+> FileLogger|AzureTableStorage|IMongoDb|ES+| </para>
		/// <para> for common logging and instrumentation experiences.    v </para>
		/// </remarks>
		public static IServiceCollection TryAddConnectorLogging(this IServiceCollection svcs) 
        {
            // Any existing ILogger registration, whatever its implementation, counts as logging
            // already set up. In that case nothing is added, including the startup and global
            // exception services, so calling this twice or after a custom logger leaves the
            // collection unchanged.
            if (svcs.Any(x => x.ServiceType == typeof(ILogger)))
            {
                // This function may allow (or not) concrete loggers other than the default 'nlog.config' experience
            	// For example 'AddSimpleConsole' may be called before AddConnectorLogging(), or instead of it.
                return svcs; 
            }

			// Falls through to the defaults: logger name "FileLogger" with global exception
			// logging on.
			return AddConnectorLogging(svcs);
        }

		/// <summary>
		/// Provides the recommended service collection registration for all logging used by connectors.
		/// </summary>
		/// <param name="svcs">The collection of services onto which the minimum set of services will be registered to handle a typical logging situation for connectors.</param>
		/// <param name="nlogLoggerName">The name used by NLog to resolve the current <see cref="ILoggerFactory"/> instance to use as the base <see cref="ILocalLogger"/> implementation.</param>
		/// <returns>The supplied collection of services.</returns> 
		/// <remarks>
		/// <para> Registers <see cref="IConfigurationProvider"/>  for service configurations stored in Environment variables 
		/// <para> Registers <see cref="ILogger"/> service that decorates multiple backend <see cref="ILocalLogger"/> services provided withing 'nlog.config' rules. </para>
		/// <para> logging config,                                        ^ </para>
		/// <para> log called (with exception) -> ILogger -> ILocalLogger -1+> FileLogger|AzureTableStorage|IMongoDb|ES+| </para>
		/// <para> for common logging and instrumentation experiences.    v </para>
		/// </remarks>
		public static IServiceCollection TryAddConnectorLogging(this IServiceCollection svcs, string nlogLoggerName)
		{
			// Same guard as the parameterless overload. A custom ILogger registered earlier wins,
			// and nlogLoggerName is then ignored.
			if (svcs.Any(x => x.ServiceType == typeof(ILogger)))
			{
				// This function may allow (or not) concrete loggers other than the default 'nlog.config' experience
				// For example 'AddSimpleConsole' may be called before AddConnectorLogging(), or instead of it.
				return svcs;
			}

			// Global exception logging defaults to on along this path.
			return AddConnectorLogging(svcs, nlogLoggerName);
		}

        /// <summary>
        /// Provides the recommended service collection registration for all logging used by connectors.
        /// </summary>
        /// <param name="svcs">The collection of services onto which the minimum set of services will be registered to handle a typical logging situation for connectors.</param>
        /// <param name="nlogLoggerName">The name used by NLog to resolve the current <see cref="ILoggerFactory"/> instance to use as the base <see cref="ILocalLogger"/> implementation.</param>
        /// <param name="logGlobalExceptions">Indicates whether the result of this method should register a service that pipes global exceptions to the logger backends.</param>
        /// <returns>The supplied collection of services.</returns> 
        /// <remarks>
        /// <para> Registers <see cref="IConfigurationProvider"/>  for service configurations stored in Environment variables 
        /// <para> Registers <see cref="ILogger"/> service that decorates multiple backend <see cref="ILocalLogger"/> services provided withing 'nlog.config' rules. </para>
        /// <para> For use cases where custom logging is needed (as opposed to operating with 'nlog.config' rules.)</para>
        /// <para> logging config,                                        ^ </para>
        /// <para> log called (with exception) -> ILogger -> ILocalLogger -1+> FileLogger|AzureTableStorage|IMongoDb|ES+| </para>
        /// <para> for common logging and instrumentation experiences.    v </para>
        /// </remarks>
        public static IServiceCollection TryAddConnectorLogging(this IServiceCollection svcs, string nlogLoggerName, bool logGlobalExceptions)
		{
			// Same guard. If an ILogger is already registered, logGlobalExceptions is ignored as
			// well, and no exception hooks are added by this call.
			if (svcs.Any(x => x.ServiceType == typeof(ILogger)))
			{
				// This function may allow (or not) concrete loggers other than the default 'nlog.config' experience
				// For example 'AddSimpleConsole' may be called before AddConnectorLogging(), or instead of it.
				return svcs;
			}

			// Unlike the Add methods, only this path depends on what is already registered, so a
			// repeat call is a no-op.
			return AddConnectorLogging(svcs, nlogLoggerName, logGlobalExceptions);
		}

		/// <summary>
		/// Provides the recommended service collection registration for all logging used by connectors.
		/// </summary>
		/// <param name="svcs">The collection of services onto which the minimum set of services will be registered to handle a typical logging situation for connectors.</param>
		/// <returns>The supplied collection of services.</returns> 
		/// <remarks>
		/// <para> Registers <see cref="IConfigurationProvider"/>  for service configurations stored in Environment variables 
		/// <para> Registers <see cref="ILogger"/> service that decorates multiple backend <see cref="ILocalLogger"/> services provided withing 'nlog.config' rules. </para>
		/// <para> logging config,                                        ^ </para>
		/// <para> log called (with exception) -> ILogger -> ILocalLogger -1+> FileLogger|AzureTableStorage|IMongoDb|ES+| </para>
		/// <para> for common logging and instrumentation experiences.    v </para>
		/// </remarks>
		public static IServiceCollection AddConnectorLogging(this IServiceCollection svcs)
		{
			// "FileLogger" is the NLog logger name, so 'nlog.config' rules must target that name
			// for output to appear.
			return AddConnectorLogging(svcs, "FileLogger");
		}

		/// <summary>
		/// Provides the recommended service collection registration for all logging used by connectors.
		/// </summary>
		/// <param name="svcs">The collection of services onto which the minimum set of services will be registered to handle a typical logging situation for connectors.</param>
		/// <param name="nlogLoggerName">The name used by NLog to resolve the current <see cref="ILoggerFactory"/> instance to use as the base <see cref="ILocalLogger"/> implementation.</param>
		/// <returns>The supplied collection of services.</returns> 
		/// <remarks>
		/// <para> Registers <see cref="IConfigurationProvider"/>  for service configurations stored in Environment variables 
		/// <para> Registers <see cref="ILogger"/> service that decorates multiple backend <see cref="ILocalLogger"/> services provided withing 'nlog.config' rules. </para>
		/// <para> logging config,                                        ^ </para>
		/// <para> log called (with exception) -> ILogger -> ILocalLogger -1+> FileLogger|AzureTableStorage|IMongoDb|ES+| </para>
		/// <para> for common logging and instrumentation experiences.    v </para>
		/// </remarks>
		public static IServiceCollection AddConnectorLogging(this IServiceCollection svcs, string nlogLoggerName)
        {
            // Callers of this overload always get global exception logging. Use the three-argument
            // overload to opt out.
            return AddConnectorLogging(svcs, nlogLoggerName, logGlobalExceptions: true);
        }

        /// <summary>
        /// Provides the recommended service collection registration for all logging used by connectors.
        /// </summary>
        /// <param name="svcs">The collection of services onto which the minimum set of services will be registered to handle a typical logging situation for connectors.</param>
        /// <param name="nlogLoggerName">The name used by NLog to resolve the current <see cref="ILoggerFactory"/> instance to use as the base <see cref="ILocalLogger"/> implementation.</param>
        /// <param name="logGlobalExceptions">Indicates whether the result of this method should register a service that pipes global exceptions to the logger backends.</param>
        /// <returns>The supplied collection of services.</returns> 
        /// <remarks>
        /// <para> Registers <see cref="IConfigurationProvider"/>  for service configurations stored in Environment variables 
        /// <para> Registers <see cref="ILogger"/> service that decorates multiple backend <see cref="ILocalLogger"/> services provided withing 'nlog.config' rules. </para>
        /// <para> For use cases where custom logging is needed (as opposed to operating with 'nlog.config' rules.)</para>
        /// <para> logging config,                                        ^ </para>
        /// <para> log called (with exception) -> ILogger -> ILocalLogger -1+> FileLogger|AzureTableStorage|IMongoDb|ES+| </para>
        /// <para> for common logging and instrumentation experiences.    v </para>
        /// </remarks>
        public static IServiceCollection AddConnectorLogging(this IServiceCollection svcs, string nlogLoggerName, bool logGlobalExceptions)
        {
            // Ensure the startup logs are written first
            if (!svcs.Any(x => x.ImplementationType == typeof(Dorvania.Connector.Hosting.StartupLoggingService)))
                svcs.Insert(0, new Microsoft.Extensions.DependencyInjection.ServiceDescriptor(typeof(Microsoft.Extensions.Hosting.IHostedService), typeof(Dorvania.Connector.Hosting.StartupLoggingService), Microsoft.Extensions.DependencyInjection.ServiceLifetime.Transient));

            // This overload adds no ILogger check, so calling it twice appends duplicate singleton
            // registrations, and the last registration of each is the one resolved.
            // StartupLoggingService is inserted at index 0 rather than appended so it starts
            // before any hosted service registered earlier. Its ImplementationType check keeps it
            // to one entry. Its lifetime is transient, but hosted services are resolved once per
            // host, so it runs once per start.
            svcs = svcs
                .AddSingleton<Dorvania.Infrastructure.Configuration.IConfigurationProvider, Dorvania.Infrastructure.Configuration.ConfigurationProvider>()
                .AddSingleton<Dorvania.Infrastructure.ServiceClient.IServiceFactory, Dorvania.Infrastructure.ServiceClient.ServiceFactory>()
                .AddSingleton<Dorvania.Connector.Logging.FileLogging.ILocalLogger>(localProvider =>
                {
                    // The NLog logger is looked up when ILocalLogger is first resolved, not at
                    // registration, so NLog configuration loaded before the host starts still
                    // applies. An empty or unmatched name still yields a logger, but output then
                    // depends on whether the nlog.config rules match it.
                    return new Dorvania.Connector.Logging.FileLogging.NLogLocalLogger(NLog.LogManager.GetLogger(nlogLoggerName));
                })
                .AddSingleton<Dorvania.Connector.Logging.ILogger, Dorvania.Connector.Logging.ConnectorLogger>()
                .AddSingleton(typeof(Dorvania.Connector.Logging.ILogger<>), typeof(Dorvania.Connector.Logging.ConnectorLogger<>));

            // The exception service is appended, so it starts after StartupLoggingService and
            // after any hosted service registered earlier. The ImplementationType check stops a
            // second set of handlers, which would log each exception twice.
            if (logGlobalExceptions)
            {
                // This will pipe uncaught exceptions through the configured loggers
				if (!svcs.Any(x => x.ImplementationType == typeof(Dorvania.Connector.Hosting.GlobalExceptionLoggingService)))
                    svcs = ServiceCollectionHostedServiceExtensions.AddHostedService<Dorvania.Connector.Hosting.GlobalExceptionLoggingService>(svcs);
            }

            // The same collection instance is returned. AddSingleton and AddHostedService return
            // their input, so the reassignments above never swap it.
            return svcs;
        }
    }
}
