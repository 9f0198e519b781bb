/*
 * Signals that the user declined the QuickBooks SDK install; it carries a fixed message and status
 * code 400.
 */
using System.Net;
using Dorvania.Infrastructure.Exceptions;

namespace Dorvania.QuickbooksDesktop.Installer.AdditionalSteps
{
    public class QuickbooksSdkNotInstalledException : DorvaniaException
    {
        public QuickbooksSdkNotInstalledException()
            : base(
                "QuickBooks SDK not installed",
                (int)HttpStatusCode.BadRequest)
        {
        }
    }
}
