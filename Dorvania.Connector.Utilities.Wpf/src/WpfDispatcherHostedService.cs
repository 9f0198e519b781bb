/*
 * Runs WPF as a generic-host hosted service on a dedicated STA thread. StartAsync starts the
 * thread and returns a task that completes when WPF raises Startup; the thread instantiates the
 * application, applies the configure callback, and blocks in Run. When Run returns, for example
 * after the main window closes, the thread marks the application exited and stops the host;
 * StopAsync shuts WPF down through its dispatcher only if it has not already exited. The generic
 * subclass runs with a new TWindow as the main window.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Dorvania.Connector.Logging;
using Microsoft.Extensions.Hosting;

namespace Dorvania.Connector.Utilities.Wpf
{
	internal class WpfDispatcherHostedService : IHostedService
	{
		private readonly ILogger<WpfDispatcherHostedService> _logger;
		private readonly IHostApplicationLifetime _lifetime;
		private readonly IApplicationProxy _application;
		private readonly System.Action<IApplicationProxy>? _configureApplication;
		/// <summary>
		/// 0 while the dispatcher runs and 1 after Run returns; read and written with Interlocked
		/// because the host and the WPF thread both use it.
		/// </summary>
		private long _applicationExited;

		public WpfDispatcherHostedService(
			ILogger<WpfDispatcherHostedService> logger,
			IHostApplicationLifetime lifetime,
			IApplicationProxy appProxy,
			System.Action<IApplicationProxy>? configureApplication)
		{
			ThrowHelpers.ThrowIfArgumentNull(ref logger, nameof(logger));
			ThrowHelpers.ThrowIfArgumentNull(ref lifetime, nameof(lifetime));
			ThrowHelpers.ThrowIfArgumentNull(ref appProxy, nameof(appProxy));
			_logger = logger;
			_lifetime = lifetime;
			_application = appProxy;
			_configureApplication = configureApplication;
		}
		
		public Task StartAsync(CancellationToken cancellationToken)
		{
			// Counts at most one release, signalled by the first Startup event.
			var appStarted = new SemaphoreSlim(0, 1);
			var thread = new Thread(() => StartDispatcher(appStarted));

			// WPF requires its UI thread to be single-threaded apartment, set before the thread
			// starts.
			thread.SetApartmentState(ApartmentState.STA);
			
			cancellationToken.ThrowIfCancellationRequested();

			thread.Start();

			// The token is not passed here, so cancelling after the thread starts does not end the
			// wait.
			return appStarted.WaitAsync();
		}

		public async Task StopAsync(CancellationToken cancellationToken)
		{
			// CompareExchange with equal values is an atomic read; once Run has returned there is
			// no dispatcher loop left to process a shutdown.
			if (_application != null && Interlocked.CompareExchange(ref _applicationExited, 0, 0) == 0)
			{
				await _application.InvokeAsync(() => _application.Shutdown(),
					DispatcherPriority.Normal, cancellationToken);
			}
		}

		private void StartDispatcher(SemaphoreSlim appStarted)
		{
			// Instantiate comes first because the configure callback and the Startup subscription
			// both need the instance.
			_application.Instantiate();
			
			_configureApplication?.Invoke(_application);
			
			_application.Startup += OnStartup;

			void OnStartup(object s, ProxyStartupEventArgs e)
			{
				appStarted.Release();
				// Unsubscribes so the semaphore, which allows one count, is released once.
				_application.Startup -= OnStartup;
			}

			try
			{
				_logger.Log(LogLevel.Information, "Starting WPF dispatcher.");
				RunApplication(_application);
			}
			finally
			{
				// Set before StopApplication so that the StopAsync it triggers skips the
				// dispatcher shutdown.
				Interlocked.Exchange(ref _applicationExited, 1);

				_logger.Log(LogLevel.Information, "WPF dispatcher exited.");

				// Runs even when Run throws, so closing WPF always stops the whole host.
				_lifetime.StopApplication();
			}
		}

		protected virtual void RunApplication(IApplicationProxy application)
		{
			application.Run();
		}
	}

	internal class WpfDispatcherHostedService<T> : WpfDispatcherHostedService
		where T: Window, new()
	{
		public WpfDispatcherHostedService(ILogger<WpfDispatcherHostedService> logger, IHostApplicationLifetime lifetime, IApplicationProxy appProxy, System.Action<IApplicationProxy>? configureApplication)
			: base(logger, lifetime, appProxy, configureApplication)
		{
		}

		protected override void RunApplication(IApplicationProxy application)
		{
			// Run with a window sets it as MainWindow and shows it.
			application.Run(new T());
		}
	}
}
