/*
 * Factory whose Create returns a new ProgressTracker each time; every tracker shares the logger
 * injected into the factory.
 */
using Dorvania.Connector.Logging;

#nullable enable
namespace Dorvania.Connector.Utilities.ProgressReporting
{
    public class ProgressTrackerFactory : IProgressTrackerFactory
    {
        private readonly ILogger<IProgressTracker> _logger;

        public ProgressTrackerFactory(ILogger<IProgressTracker> logger)
        {
            _logger = logger;
        }

        public IProgressTracker Create() => new ProgressTracker(_logger);
    }
}
