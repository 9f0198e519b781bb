/*
 * Tracks progress toward a maximum under a lock and raises ProgressChanged with a new snapshot
 * after most changes. A parent can hand out one child tracker per section and subscribes to each
 * child's event. It converts the child's fraction done into part of the section's allotted units
 * and adds only the difference since that child's last event, so repeated reports are not counted
 * twice. Child events therefore flow upward, and through the parent's own event they can reach a
 * further parent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using Dorvania.Connector.Logging;

#nullable enable
namespace Dorvania.Connector.Utilities.ProgressReporting
{
    public class ProgressTracker : IProgressTracker
    {
        /// <summary>
        /// Maps each child tracker returned by GetSectionProgressTracker to the units it is worth
        /// and how many of them have been credited so far.
        /// </summary>
        private readonly Dictionary<IProgressTracker, ProgressSection> _sectionTrackers =
            new Dictionary<IProgressTracker, ProgressSection>();

        /// <summary>
        /// Guards progress, maximum, status, error and the section map; the locked setters raise
        /// ProgressChanged while still holding it.
        /// </summary>
        private readonly object _mutex = new();
        private readonly ILogger<IProgressTracker> _logger;

        /// <summary>
        /// The default of 100 stays until Initialise or SetMaxProgress changes it, including for
        /// children created without a section maximum.
        /// </summary>
        private double _maxProgress = 100;
        private double _progress;
        private string _status = string.Empty;
        private (string ErrorTitle, string Message, Exception ex)? _error;

        public event EventHandler<ProgressChangedEventArgs?>? ProgressChanged;

        public ProgressTracker(ILogger<IProgressTracker> logger) {
          _logger = logger;
        }

        /// <summary>
        /// Resets all four values together without raising ProgressChanged, so listeners see the
        /// new state only at the next change.
        /// </summary>
        public void Initialise(double currentProgress, double maxProgress)
        {
            lock (_mutex)
            {
                _maxProgress = maxProgress;
                _progress = currentProgress;
                _status = string.Empty;
                _error = null;
            }
        }

        public void SetMaxProgress(double maxProgress)
        {
            lock (_mutex)
            {

                _maxProgress = maxProgress;
                Raise();
            }
        }

        public void SetProgress(double progress)
        {
            lock (_mutex)
            {
                _progress = progress;
                Raise();
            }
        }

        /// <summary>
        /// Adds to progress rather than replacing it. The logged percentage uses Math.Round's
        /// default to-even rounding, so 5 of 8 (62.5) logs as 62%.
        /// </summary>
        public void IncreaseProgress(double progress = 1)
        {
            lock (_mutex)
            {
                _progress += progress;
                _logger.Log(LogLevel.Info,
                    $"Completed \"{_status}\"; progress: {_progress}/{_maxProgress} = {Math.Round(_progress/_maxProgress*100)}%");
                Raise();
            }
        }

        public void SetStatus(string status)
        {
            lock (_mutex)
            {
                _status = status;
                _logger.Log(LogLevel.Debug, status);
                Raise();
            }
        }

        /// <summary>
        /// Sets progress equal to the current maximum, so the reported fraction becomes exactly
        /// one.
        /// </summary>
        public void Complete() => SetProgress(_maxProgress);
        
        /// <summary>
        /// Zero, NaN and infinite section sizes are rejected before the child is created; negative
        /// sizes are accepted, so a section can subtract progress.
        /// </summary>
        public IProgressTracker GetSectionProgressTracker(double sectionTotalProgress, Func<string, ProgressChangedEventArgs?, string?>? statusFormatter, double? sectionMaxProgress = null)
        {
            if (sectionTotalProgress == 0 || double.IsNaN(sectionTotalProgress) || double.IsInfinity(sectionTotalProgress))
            {
                ThrowHelpers.ThrowArgumentException(nameof(sectionTotalProgress), "must be finite and non-0");
            }
            
            var tracker = new ProgressTracker(_logger);
            
            // Without a section maximum the child keeps its default of 100, so a child reaching
            // 100 credits the whole section.
            if (sectionMaxProgress != null)
            {
                var value = sectionMaxProgress.GetValueOrDefault();
                if (value == 0 || double.IsNaN(value) || double.IsInfinity(value))
                {
                    ThrowHelpers.ThrowArgumentException(nameof(sectionMaxProgress), "must be null or finite and non-0");
                }
                else
                {
                    tracker.Initialise(0, sectionMaxProgress.Value);
                }
            }

            lock (_mutex)
            {
                // Each child is a new instance, so Add never meets a duplicate key here.
                _sectionTrackers.Add(tracker, new ProgressSection
                {
                    SectionProgress = sectionTotalProgress,
                    FormatStatus = statusFormatter
                });
            }
            // Subscribing only after the map entry exists means the child's first event already
            // finds its section.
            tracker.ProgressChanged += HandleSectionProgress;
            return tracker;
        }

        private void HandleSectionProgress(object? sender, ProgressChangedEventArgs? progressEvent)
        {
            lock (_mutex)
            {
                // Events from senders that are not ProgressTracker instances, or are not in the
                // map, are ignored.
                if (sender is ProgressTracker senderTracker &&
                    _sectionTrackers.TryGetValue(senderTracker, out var section))
                {
                    // For a section worth 30 with the child at 5 of 10, this gives 15; with 0
                    // recorded the parent gains 15, and a later 10 of 10 adds another 15.
                    var expectedProgressValue = section.SectionProgress * progressEvent!.Progress / progressEvent.MaxProgress;
                    var recordedScaledProgress = section.RecordedScaledProgress;
                    var progressIncrease = expectedProgressValue - recordedScaledProgress;

                    _progress += progressIncrease;
                    // The child's error replaces the parent's even when it is null, so a child
                    // without an error clears the parent's.
                    _error = progressEvent.Error;
                    // The formatter receives the parent's current status and the child event; if
                    // there is no formatter or it returns null, the child's status is used
                    // unchanged.
                    _status = section.FormatStatus?.Invoke(_status, progressEvent) ?? progressEvent.Status;

                    // Recording what has been credited lets the next event add only the
                    // difference.
                    section.RecordedScaledProgress = recordedScaledProgress + progressIncrease;
                    Raise();
                }
            }
        }

        /// <summary>
        /// Stores the title, message and exception as the error and logs the message at warning
        /// level. The error stays in every later snapshot until Initialise or a child event
        /// replaces it.
        /// </summary>
        public void SetError(Exception ex, string errorTitle, string message)
        {
            _error = (errorTitle, message, ex);
            _logger.LogWarning(message, ex);
            Raise();
        }

        /// <summary>
        /// Builds a new args object from the current fields on each call, so handlers never share
        /// one instance.
        /// </summary>
        private void Raise()
        {
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs
            {
                MaxProgress = _maxProgress,
                Progress = _progress,
                Status = _status,
                Error = _error,
            });
        }

        /// <summary>
        /// Per-child record: the parent units the child is worth, how many of them have been
        /// credited so far, and an optional status formatter.
        /// </summary>
        private class ProgressSection
        {
            public double SectionProgress;
            public double RecordedScaledProgress;
            public Func<string, ProgressChangedEventArgs?, string?>? FormatStatus;
        }
    }
}
