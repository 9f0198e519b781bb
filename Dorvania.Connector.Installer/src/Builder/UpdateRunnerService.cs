/*
 * Runs the update sequence once as a hosted background task and then shuts the host down.
 * ExecuteAsync reads ClientId from the injected IInstallerConfig. When it has a value,
 * ExecuteAsync passes it to IInstallSequence.ExecuteUpdate along with a new tracker from the
 * factory and a NullDialogService. StopApplication is reached only after that update call returns;
 * with no ClientId the method calls ThrowHelpers and returns without reaching it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities;
using Dorvania.Connector.Utilities.ProgressReporting;
using Microsoft.Extensions.Hosting;

namespace Dorvania.Connector.Installer.Builder
{
    internal class UpdateRunnerService : BackgroundService
    {
        private readonly ILogger<UpdateRunnerService> _logger;
        private readonly IHostApplicationLifetime _lifetime;
        private readonly IInstallSequence _sequence;
        private readonly IInstallerConfig _options;
        private readonly IProgressTrackerFactory _trackerFactory;

        public UpdateRunnerService(
            ILogger<UpdateRunnerService> logger, 
            IHostApplicationLifetime lifetime,
            IInstallSequence sequence, 
            IInstallerConfig options,
            IProgressTrackerFactory trackerFactory)
        {
            _logger = logger;
            _lifetime = lifetime;
            _sequence = sequence;
            _options = options;
            _trackerFactory = trackerFactory;
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            // The property pattern matches only a non-null Guid? and binds its value, so
            // ExecuteUpdate receives a plain Guid.
            if (_options.ClientId is { } clientId)
            {
                _logger.Log(LogLevel.Information, "Starting update sequence.");
                await _sequence.ExecuteUpdate(
                    clientId, 
                    _trackerFactory.Create(), 
                    new NullDialogService()
                    );
                _logger.Log(LogLevel.Information, "Update sequence exited.");
            }
            else
            {
                ThrowHelpers.ThrowInvalidOperationException("Unable to start update as ClientId is unknown");
                return;
            }
            _lifetime.StopApplication();
        }
    }
}
