/*
 * Runs the installer's WPF interface as a hosted service on its own STA thread and ties the host's
 * lifetime to it. StartAsync only starts that thread and returns at once. The thread builds the
 * Application, puts the service provider in its resources, and shows the license window until it
 * closes. It then records the exit and asks the host to stop. StopAsync, which the host calls on
 * shutdown, shuts the UI down on its own dispatcher only if the UI has not already exited. So a
 * stop caused by closing the window does not touch an application that has finished running.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities.Wpf;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace Dorvania.Connector.Installer.Builder
{
    public class GuiDispatcher : IHostedService
    {
        private readonly ILogger<GuiDispatcher> _logger;
        private readonly IHostApplicationLifetime _lifetime;
        private readonly IServiceProvider _serviceProvider;

        private Application? _application;
        /// <summary>
        /// 0 while the UI is running and 1 once Run has returned; a long so it can be used with
        /// Interlocked.
        /// </summary>
        private long _applicationExited;

        public GuiDispatcher(ILogger<GuiDispatcher> logger, IHostApplicationLifetime lifetime, IServiceProvider serviceProvider)
        {
            _logger = logger;
            _lifetime = lifetime;
            _serviceProvider = serviceProvider;
        }

        public Task StartAsync(CancellationToken cancellationToken)
        {
            var thread = new Thread(RunWpfApplication);
            // WPF needs an STA thread, and the apartment state must be set before the thread
            // starts.
            thread.SetApartmentState(ApartmentState.STA);

            // A start that is already cancelled throws here and never launches the UI thread.
            cancellationToken.ThrowIfCancellationRequested();
            thread.Start();

            return Task.CompletedTask;
        }

        public Task StopAsync(CancellationToken cancellationToken)
        {
            if (_application != null)
            {
                // CompareExchange with equal values is an atomic read of the exit flag.
                var applicationExited = Interlocked.CompareExchange(ref _applicationExited, 0, 0) != 0;
                if (!applicationExited)
                {
                    // Shutdown must run on the UI thread; Send is the highest dispatcher priority,
                    // so it runs ahead of queued work.
                    return _application.Dispatcher.InvokeAsync(() =>
                    {
                        _application.Shutdown();
                    }, System.Windows.Threading.DispatcherPriority.Send, cancellationToken).Task;
                }
            }

            return Task.CompletedTask;
        }

        private void RunWpfApplication()
        {
            // OnLastWindowClose makes Run return once the license window closes.
            _application = new Application()
            {
                ShutdownMode = ShutdownMode.OnLastWindowClose,
                Resources =
                {
                    [ViewModelLocator.ApplicationServiceProviderResourceKey] = _serviceProvider,
                }
            };

            try
            {
                _logger.Log(LogLevel.Information, "Starting installer UI.");

                _application.Run(new Gui.LicenseEntryView());
            }
            finally
            {
                // Set _applicationExited before we stop hosted services
                Interlocked.Exchange(ref _applicationExited, 1);

                _logger.Log(LogLevel.Information, "Installer UI exited.");
                // Stops the host when the UI ends, which in turn calls StopAsync.
                _lifetime.StopApplication();
            }
        }

    }
}
