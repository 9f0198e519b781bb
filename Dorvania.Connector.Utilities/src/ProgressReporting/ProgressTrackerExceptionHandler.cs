/*
 * Delegate taking a source tracker and a captured ExceptionDispatchInfo.
 */
using System.Runtime.ExceptionServices;

namespace Dorvania.Connector.Utilities.ProgressReporting
{
    public delegate void ProgressTrackerExceptionHandler(IProgressTracker source, ExceptionDispatchInfo exceptionInfo);
}
