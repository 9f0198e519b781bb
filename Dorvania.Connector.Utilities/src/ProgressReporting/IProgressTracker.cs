/*
 * Contract for a tracker that raises ProgressChanged when progress, maximum, status or error
 * change. GetSectionProgressTracker hands out a child tracker whose progress is scaled into a
 * share of the parent's total, with an optional status formatter and section maximum.
 */
using System;

#nullable enable
namespace Dorvania.Connector.Utilities.ProgressReporting
{
    public interface IProgressTracker
    {
        event EventHandler<ProgressChangedEventArgs?>? ProgressChanged;

        void Initialise(double currentProgress, double maxProgress);
        
        void SetError(Exception ex, string errorTitle, string message);
        void SetMaxProgress(double maxProgress);
        void SetProgress(double progress);
        void IncreaseProgress(double progress = 1.0);
        void SetStatus(string status);
        void Complete();

        IProgressTracker GetSectionProgressTracker(double sectionTotalProgress,
            Func<string, ProgressChangedEventArgs?, string?>? statusFormatter, double? sectionMaxProgress = default);
    }
}
