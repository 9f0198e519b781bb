/*
 * Stops the install when the machine lacks the required .NET Framework version. ExecuteAsync asks
 * IDotNetFrameworkInstalledQuery and returns a completed task on success. Otherwise it logs, shows
 * a dialog with a single Ok option, and throws DotNetFrameworkNotInstalledException whatever the
 * dialog returns. DescribeException maps that exception to a message naming MinDotnetVersion, and
 * any other exception to its own Message.
 */
using System;
using System.Threading.Tasks;
using Dorvania.Connector.Installer;
using Dorvania.Connector.Installer.InstallerSteps;
using Dorvania.Connector.Logging;
using Dorvania.Infrastructure.Exceptions;

namespace Dorvania.QuickbooksDesktop.Installer.AdditionalSteps
{
    public class ValidateDotNetFrameworkMinimumVersionStep : AbstractInstallerStep
    {
        private readonly ILogger<ValidateDotNetFrameworkMinimumVersionStep> _logger;
        private readonly IDotNetFrameworkInstalledQuery _query;
        /// <summary>
        /// Used only in user-facing text. The actual check is the query's own threshold, and the
        /// dialog text spells the version out separately, so changing one does not change the
        /// others.
        /// </summary>
        private const string MinDotnetVersion = "v4.7.2";

        public ValidateDotNetFrameworkMinimumVersionStep(
            ILogger<ValidateDotNetFrameworkMinimumVersionStep> logger,
            IDotNetFrameworkInstalledQuery query)
        {
            _logger = logger;
            _query = query;
        }

        public override (string Description, string UserMessage) DescribeException(Exception ex)
        {
            switch (ex)
            {
                case DotNetFrameworkNotInstalledException _:
                    return (
                        "Unable to install Connector",
                        $"Required .NET Framework version {MinDotnetVersion} not found.");

                default:
                    return (
                        "Unable to install Connector",
                        $"Error: {ex.Message} stopped this installation to progress.");
            }
        }

        public override string Description => $"Validating .NET Framework Install...";

        public override Task ExecuteAsync(InstallContext context)
        {
            var minReached = _query.Execute();

            if (minReached)
            {
                return Task.CompletedTask;
            }

            _logger.Log(LogLevel.Information, $"Valid .NET Framework version is not found.");

            var installMessage =
                ".NET Framework v4.7.2 is not installed which is required to run QuickBooks " +
                "\n SDK and the Connector. " +
                "\n " +
                "\n(Please contact your system administrator)";

            context.DialogService
                .OptionDialogBuilder<bool>()
                .WithTitle(".NET Framework")
                .WithMessage(installMessage)
                .WithOption("Ok", true)
                .Show();

            // The dialog's result is ignored: its only choice leads here, so the step always fails
            // once the version check has failed.
            throw new DotNetFrameworkNotInstalledException();
        }
    }
}
