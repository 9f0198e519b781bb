/*
 * Base class for installer steps. It leaves the description, the exception texts and the execution
 * abstract, for each concrete step to supply.
 */
using System;
using System.Threading.Tasks;

namespace Dorvania.Connector.Installer.InstallerSteps
{
    public abstract class AbstractInstallerStep : IInstallerStep
    {
        public abstract string Description { get; }
        public abstract (string Description, string UserMessage) DescribeException(
            Exception ex);
        public abstract Task ExecuteAsync(InstallContext context);
    }
}
