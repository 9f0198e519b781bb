/*
 * Contract for running an install keyed by company id or an update keyed by client id, each given
 * a tracker and dialog service.
 */
using System;
using System.Threading.Tasks;
using Dorvania.Connector.Utilities;
using Dorvania.Connector.Utilities.ProgressReporting;

namespace Dorvania.Connector.Installer
{
    public interface IInstallSequence
    {
        Task ExecuteInstall(Guid companyId, IProgressTracker tracker, IDialogService dialogService);

        Task ExecuteUpdate(Guid clientId, IProgressTracker tracker, IDialogService dialogService);
    }
}
