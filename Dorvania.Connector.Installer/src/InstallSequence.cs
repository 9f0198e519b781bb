/*
 * Runs the configured installer steps for a fresh install or an update. Both entry points build an
 * InstallContext, and Execute applies any configured client id and logs the start. DoInstall then
 * runs the install steps in order. If one fails, the rollback steps run instead of the remaining
 * install steps, and the context cleanup runs last in every case. Each step type is resolved from
 * the service provider only when its turn comes, and status, progress and errors go to the
 * tracker.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Installer.Models;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities;
using Dorvania.Connector.Utilities.ProgressReporting;
using Microsoft.Extensions.DependencyInjection;

namespace Dorvania.Connector.Installer
{
    internal class InstallSequence : IInstallSequence
    {
        private readonly IInstallerConfig _options;
        private readonly ILogger<InstallSequence> _logger;
        private readonly IServiceProvider _services;

        public InstallSequence(ILogger<InstallSequence> logger, IServiceProvider services, IInstallerConfig options)
        {
            _options = options ?? throw new ArgumentNullException(nameof(options));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _services = services ?? throw new ArgumentNullException(nameof(services));
        }

        /// <summary>
        /// Fresh install: only the company id is known, and IsUpdating is false.
        /// </summary>
        public async Task ExecuteInstall(Guid companyId, IProgressTracker tracker, IDialogService? dialogService)
        {
            var context = new InstallContext
            {
                CompanyId = companyId,
                DialogService = dialogService,
                IsUpdating = false,
            };

            await Execute(tracker, context);
        }

        public async Task ExecuteUpdate(Guid clientId, IProgressTracker tracker, IDialogService? dialogService)
        {
            // The clientId argument sets the client; a configured client id in Execute overrides it.
            var context = new InstallContext
            {
                DialogService = dialogService,
                IsUpdating = true
            };
            context.SetClient(new InstallerClientDetails {Id = clientId});
        
            await Execute(tracker, context);
        }
        
        private Task Execute(IProgressTracker tracker, InstallContext context)
        {
            if (_options.ClientId != null)
            {
                context.SetClient(new InstallerClientDetails {Id = _options.ClientId.Value});
            }
            
            _logger.Log(LogLevel.Trace, "Starting install sequence.", new
            {
                context.ClientId,
                context.CompanyId,
                context.IsUpdating,
                Directory = context.InstallDirectoryPath
            });

            _logger.Log(LogLevel.Debug, $"InstallSequence: {string.Join(", ", _options.InstallSteps.Select(x => x.Name))}");

            return DoInstall(tracker, context);
        }

        private async Task DoInstall(IProgressTracker tracker, InstallContext context)
        {
            try
            {
                // The arguments are -1 and the step count minus one, which gives a span of one
                // unit per step, because every step below advances the tracker by exactly one.
                tracker.Initialise(-1, _options.InstallSteps.Count - 1);
                await RollForward(context, tracker);
            }
            catch
            {
                // The failure is not rethrown here. RollForward has already reported it to the
                // tracker, so if rollback succeeds the returned task completes normally. Progress
                // starts at the rollback step count, and each rollback step lowers it by one;
                // three steps go 3, 2, 1, 0.
                IInstallerStepCollection rollback = _options.RollbackSteps;
                tracker.SetMaxProgress(rollback.Count);
                tracker.SetProgress(rollback.Count);
                await RollBack(context, tracker);
            }
            finally
            {
                // Runs whether the install completed or rolled back, so cleanup actions such as
                // deleting the backup folder always run. An exception from cleanup propagates from
                // here.
                RunCleanup(context, tracker);
                _logger.Log(LogLevel.Trace, "Completed " + (context.IsUpdating ? "update" : "install") + " of connector to directory " + context.InstallDirectoryPath);
            }
        }

        private async Task RollForward(InstallContext context, IProgressTracker tracker)
        {
            IInstallerStep? step = null;
            try
            {
                foreach (Type stepType in _options.InstallSteps)
                {
                    // Each step is created just before it runs, so its dependencies are built only
                    // after the earlier steps have succeeded.
                    step = CreateStep(_services, stepType);

                    if (step is IProgressReportingInstallerStep progressReportingStep)
                    {
                        // A step that reports its own progress gets a section one unit wide. Its
                        // status is the description without trailing dots or spaces plus a
                        // percentage: "Backing up connector..." at 25 of 100 shows "Backing up
                        // connector (25.00%) ...".
                        IProgressTracker stepTracker = tracker.GetSectionProgressTracker(1, (s, e) => string.Format("{0} ({1:0.00}%) ...", step.Description.TrimEnd('.', ' '), e.Progress / e.MaxProgress * 100.0), null);
                        await progressReportingStep.ExecuteAsync(context, stepTracker);
                        stepTracker.Complete();
                    }
                    else
                    {
                        tracker.SetStatus(step.Description);
                        await step.ExecuteAsync(context);
                        tracker.IncreaseProgress(1);
                    }
                }
            }
            catch (Exception ex)
            {
                string description, userMessage;
                // step is null only when the first step could not be created. Otherwise it holds
                // the most recently created step, and that step's DescribeException supplies the
                // texts.
                if (step != null)
                {
                    (description, userMessage) = step.DescribeException(ex);
                }
                else
                {
                    description = "An unexpected error occurred";
                    userMessage = "Please try again. If the problem persists, please contact support.";
                }

                tracker.SetError(ex, description, userMessage);
                // Rethrown so that DoInstall switches to rollback.
                throw;
            }
        }

        private async Task RollBack(InstallContext context, IProgressTracker tracker)
        {
            IInstallerStep? step = null;
            try
            {
                foreach (Type stepType in _options.RollbackSteps)
                {
                    step = CreateStep(_services, stepType);
                    tracker.SetStatus(step.Description);
                    await step.ExecuteAsync(context);
                    tracker.IncreaseProgress(-1);
                }
            }
            catch (Exception ex)
            {
                string description, userMessage;
                if (step != null)
                {
                    (description, userMessage) = step.DescribeException(ex);
                }
                else
                {
                    description = "An unexpected error occurred";
                    userMessage = "Please tray again, if the problem persists, contact support.";
                }

                tracker.SetError(ex, description, userMessage);
                // A rollback failure escapes DoInstall once cleanup has run, which faults the
                // whole task.
                throw;
            }
        }

        /// <summary>
        /// Uses the registered service for the type if there is one; otherwise it constructs the
        /// type with constructor parameters resolved from the container.
        /// </summary>
        internal static IInstallerStep CreateStep(IServiceProvider services, Type stepType) =>
            (IInstallerStep) ActivatorUtilities.GetServiceOrCreateInstance(services, stepType);

        private static void RunCleanup(InstallContext context, IProgressTracker tracker)
        {
            try
            {
                // Can throw an AggregateException that holds every failed cleanup action; it is
                // reported to the tracker and then rethrown.
                context.RunCleanup();
            }
            catch (Exception ex)
            {
                tracker.SetError(ex, "Unexected error", "An unexpected error occurred while installing the connector");
                throw;
            }
        }
    }
}
