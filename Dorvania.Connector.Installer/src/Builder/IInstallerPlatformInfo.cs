using System;
using System.Threading.Tasks;
using Dorvania.Connector.Installer.Models;

namespace Dorvania.Connector.Installer.Builder
{
    /// <summary>
    /// Per-platform source for the package location and for company and client details.
    /// </summary>
    public interface IInstallerPlatformInfo
    {
        /// <summary>
        /// Get the location of the latest update package that the installer will use to populate the
        /// installation directory.
        /// </summary>
        Task<Uri> GetUpdatePackageUri();

        /// <summary>
        /// Fetch all the information we need to run the connector with a given companyId
        /// </summary>
        Task<IInstallerCompanyDetails> GetCompanyDetails(Guid companyId);

        /// <summary>
        /// Used by updates, where only a client id is known.
        /// </summary>
        Task<IInstallerClientDetails> GetClientDetails(Guid clientId);
    }
}
