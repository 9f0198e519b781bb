/*
 * Installer step that looks up company details for the company id in the install context and
 * records that id for logging.
 */
using System;
using System.Threading.Tasks;
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Installer.Hosting;
using static Dorvania.Connector.Utilities.ThrowHelpers;

namespace Dorvania.Connector.Installer.InstallerSteps
{
    public class ValidateLicenseStep : AbstractInstallerStep
    {
        private readonly IInstallerConfig _options;
        private readonly LoggerControl _loggerControl;

        public ValidateLicenseStep(IInstallerConfig options, LoggerControl loggerControl)
        {
            _options = options;
            _loggerControl = loggerControl;
        }

        public override string Description => "Validating license key...";

        public override (string Description, string UserMessage) DescribeException(Exception ex) =>
            ("Failed to validate license key", "Please check that you have correctly entered the license key and that " +
                                               "you are connected to the internet.");

        public override async Task ExecuteAsync(InstallContext context)
        {
            // A missing company id fails the step here, before any lookup is attempted.
            ThrowIfArgumentNull(context.CompanyId, nameof(context.CompanyId));
            
            // The lookup goes through the config to the platform info, which can fail on network
            // or key errors, as the user message suggests.
            context.Company = await _options.GetCompanyDetails(context.CompanyId.Value);
            // From this point on, log entries without their own company id are stamped with this
            // one by InstallerLogger.
            _loggerControl.CompanyId = context.Company.CompanyId;
        }
    }
}
