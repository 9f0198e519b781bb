using Dorvania.Connector.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Dorvania.Connector.Hosting
{
	/// <summary>
	/// <see cref="Microsoft.Extensions.Hosting.IHostedService"/> service impl that traps global (and TPL) exceptions by adding handlers in <see cref="StartAsync(CancellationToken)"/>.
	/// </summary>
	/// <remarks>
	///	<para> It was architectually intended to log process memory details and process info, but that is best obtained in the (host app) function from inside the Function call itself.
	///	</para>
	/// It is best to add this service as one of the first services.
	/// </remarks>
	/// <example>
	/// <code>
	/// 	Host.CreateDefaultBuilder()
	/// 		// ADD protective error handlers ASAP.
	/// 		.ConfigureServices(b => b.AddConnectorLogging()) 
	/// 		.ConfigureServices((hostContext, services) =>
	/// 		{
	/// 			services.AddRazorPages();
	/// 		})
	/// </code>
	/// </example>
	internal class GlobalExceptionLoggingService : Microsoft.Extensions.Hosting.IHostedService
	{
		private readonly Dorvania.Connector.Logging.ILogger _logger;

		public GlobalExceptionLoggingService(Dorvania.Connector.Logging.ILogger logger)
		{
			_logger = logger;
		}

		/// <summary/>
		public Task StartAsync(CancellationToken cancellationToken)
		{
            // Handlers are attached only when the host starts this service, so exceptions thrown
            // while the host is still being built are not logged here. Registering it early lets
            // its handlers be in place before later hosted services start.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
			System.Threading.Tasks.TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            return Task.CompletedTask;
		}

        /// <summary/>
        public Task StopAsync(CancellationToken cancellationToken)
        {
            // Detaching mirrors StartAsync, so a service started and stopped more than once does
            // not leave extra handlers that would log one exception several times.
            AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException -= TaskScheduler_UnobservedTaskException;
            return Task.CompletedTask;
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception. In that case the cast gives null and only
            // the message is logged. IsTerminating marks a crash that ends the process.
            _logger.LogError("Unhandled" + (e.IsTerminating ? " Terminal" : "") + " exception.", e.ExceptionObject as Exception);
        }

        private void TaskScheduler_UnobservedTaskException(object sender, System.Threading.Tasks.UnobservedTaskExceptionEventArgs e)
        {
            // This fires when a faulted task is collected with its exception never observed, so
            // the entry can appear long after the failure. The exception is not marked observed
            // here.
            _logger.LogError("Unhandled TPL exception.", e.Exception);
        }
	}
}
