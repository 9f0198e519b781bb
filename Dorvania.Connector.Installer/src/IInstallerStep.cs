/*
 * Contract for one installer step: a description, an async action over an InstallContext, and
 * exception text.
 */
using System;
using System.Threading.Tasks;

namespace Dorvania.Connector.Installer
{
    public interface IInstallerStep
    {
        string Description { get; }

        Task ExecuteAsync(InstallContext context);

        (string Description, string UserMessage) DescribeException(Exception ex);
    }
}
