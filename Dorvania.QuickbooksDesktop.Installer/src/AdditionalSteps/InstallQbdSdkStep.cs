/*
 * Makes sure the QuickBooks SDK is present before the connector is installed, and installs it
 * through msiexec when the user agrees. ExecuteAsync first asks IQuickbooksSdkInstalledQuery and
 * returns at once if the SDK is found. Otherwise it shows a yes/no dialog, throws
 * QuickbooksSdkNotInstalledException on No, and runs QbdSdk.msi from the install directory,
 * throwing InstallQbdSdkFailedException for a failing exit code. DescribeException later turns
 * those exceptions into user text. All work is synchronous, and the returned task is already
 * complete.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Dorvania.Connector.Installer;
using Dorvania.Connector.Installer.InstallerSteps;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities;

namespace Dorvania.QuickbooksDesktop.Installer.AdditionalSteps
{
    public class InstallQbdSdkStep : AbstractInstallerStep
    {
        /// <summary>
        /// File name of the msiexec log; it is written into the folder returned by the path
        /// service, not into the install directory.
        /// </summary>
        private const string InstallerLogFile = "QbdSdk.log";

        private readonly ILogger<InstallQbdSdkStep> _logger;
        private readonly IPathService _pathService;
        private readonly IProcessManager _processManager;
        private readonly IQuickbooksSdkInstalledQuery _quickbooksSdkInstalledQuery;

        public InstallQbdSdkStep(
            ILogger<InstallQbdSdkStep> logger,
            IPathService pathService,
            IProcessManager processManager,
            IQuickbooksSdkInstalledQuery quickbooksSdkInstalledQuery)
        {
            _logger = logger;
            _pathService = pathService;
            _processManager = processManager;
            _quickbooksSdkInstalledQuery = quickbooksSdkInstalledQuery;
        }

        public override string Description => "Installing Qbd Sdk...";

        /// <summary>
        /// A refusal gets its own explanation. Any other failure, including a failing msiexec exit,
        /// gets the generic disk and permission advice.
        /// </summary>
        public override (string Description, string UserMessage) DescribeException(Exception ex)
        {
            if (ex is QuickbooksSdkNotInstalledException)
            {
                return (
                    "Unable to install Qbd Sdk",
                    $"User prevented install of QBD SDK, this install is a pre-requisite to installing the connector");
            }

            return (
                "Unable to install Qbd Sdk",
                $"Please ensure you have sufficient free disk space and have granted the required permissions to the installer");
        }

        public override Task ExecuteAsync(InstallContext context)
        {
            // An SDK already registered on the machine makes the whole step a no-op, so no dialog
            // is shown and msiexec is never run.
            if (_quickbooksSdkInstalledQuery.Execute())
            {
                return Task.CompletedTask;
            }

            var installMessage =
                "The QuickBooks SDK is not installed - this allows third party applications, " +
                "\n such as this one, to communicate with QuickBooks. " +
                "\n " +
                "\nThis is required to run the connector, would you like to install it now? " +
                "\n " +
                "\n(This will require Administrator access for an application called QbdSdk.msi)";

            var doInstall = context.DialogService
                .OptionDialogBuilder<bool>()
                .WithTitle("QuickBooks SDK")
                .WithMessage(installMessage)
                .WithOption("Yes", true)
                .WithOption("No", false)
                .Show();

            // Declining throws rather than returning, so the installer stops here;
            // DescribeException recognises this exception type and gives the refusal message.
            if (!doInstall)
            {
                throw new QuickbooksSdkNotInstalledException();

            }

            var logFile =
                Path.Combine(_pathService.GetDorvaniaInstallFolder(null), InstallerLogFile);

            var installDirectoryPath = context.InstallDirectoryPath;
            // The MSI is looked up in this directory, so a null, empty or whitespace path fails
            // here before any process is started.
            ThrowHelpers.ThrowIfArgumentNullOrWhitespace(installDirectoryPath, nameof(context.InstallDirectoryPath));

            var msiPath = Path.Combine(installDirectoryPath, "QbdSdk.msi");
            // /i installs the package, /passive shows only a progress bar with no prompts, and
            // /log sends msiexec's log to logFile; both paths are quoted so spaces in them
            // survive.
            var arguments =
                $"/i \"{msiPath}\" /passive /log \"{logFile}\" TARGETDIR=C:\\ EXECUTEACTION=INSTALL ADDLOCAL=DefaultFeature SECONDSEQUENCE=1 ALLUSERS=1 Preselected=1";

            _logger.Log(LogLevel.Information, $"Running msiexec {arguments}");

            // Redirecting the output streams requires UseShellExecute to be false.
            var startInfo = new ProcessStartInfo("msiexec", arguments)
            {
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                UseShellExecute = false
            };

            if (Environment.OSVersion.Version.Major >= 6)
            {
                startInfo.Verb = "runas";
            }

            // Blocks until msiexec exits, so the step only finishes once the install has ended.
            var process = _processManager.StartAndWaitForExit(startInfo);
            // Positive exit codes are failures, except the msiexec success-with-reboot codes
            // 3010 (reboot required) and 1641 (reboot initiated); 0 passes.
            if (process.ExitCode > 0 && process.ExitCode != 3010 && process.ExitCode != 1641)
            {
                throw new InstallQbdSdkFailedException(process.ExitCode);
            }

            return Task.CompletedTask;
        }
    }
}
