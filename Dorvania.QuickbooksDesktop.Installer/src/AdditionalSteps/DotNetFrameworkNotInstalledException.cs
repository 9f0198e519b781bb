/*
 * Signals that the required .NET Framework version was not found, with a fixed message and status
 * code 400.
 */
using System.Net;
using Dorvania.Infrastructure.Exceptions;

namespace Dorvania.QuickbooksDesktop.Installer.AdditionalSteps
{
    public class DotNetFrameworkNotInstalledException : DorvaniaException
    {
        public DotNetFrameworkNotInstalledException()
            : base(
                ".NET Framework version not found",
                (int)HttpStatusCode.BadRequest)
        {
        }
    }
}
