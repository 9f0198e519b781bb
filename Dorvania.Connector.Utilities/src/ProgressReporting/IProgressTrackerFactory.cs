/*
 * Factory interface whose Create method returns an IProgressTracker.
 */
namespace Dorvania.Connector.Utilities.ProgressReporting
{
    public interface IProgressTrackerFactory
    {
        IProgressTracker Create();
    }
}
