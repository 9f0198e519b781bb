using System.Threading.Tasks;
using Dorvania.Connector.Utilities.ProgressReporting;

namespace Dorvania.Connector.Installer
{
    /// <summary>
    /// As an alternative to implementing <see cref="IInstallerStep"/> directly, this provides an opportunity to get a
    /// sub-progress tracker for the step.
    /// </summary>
    public interface IProgressReportingInstallerStep : IInstallerStep
    {
        /// <summary>
        /// The step reports into a sub-tracker that the sequence scales to one unit of overall
        /// progress.
        /// </summary>
        Task ExecuteAsync(InstallContext context, IProgressTracker stepProgress);
    }
}
