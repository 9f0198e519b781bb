using System.Net;
using Dorvania.Infrastructure.Exceptions;

namespace Dorvania.QuickbooksDesktop.Installer.AdditionalSteps
{
    /// <summary>
    /// Raised when msiexec exits with a failure code; the code is kept in the message, with status
    /// 500.
    /// </summary>
    public class InstallQbdSdkFailedException : DorvaniaException
    {
        public InstallQbdSdkFailedException(int msiExitCode)
            : base(
                $"QuickBooks SDK install failed. Error code {msiExitCode}",
                 (int)HttpStatusCode.InternalServerError)
        {
        }
    }
}
