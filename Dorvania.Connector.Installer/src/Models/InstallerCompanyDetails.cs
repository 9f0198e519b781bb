/*
 * Mutable company details. ClientDetails starts as an empty client object, so it is non-null
 * unless reassigned.
 */
using System;

namespace Dorvania.Connector.Installer.Models
{
    public sealed class InstallerCompanyDetails : IInstallerCompanyDetails
    {
        public Guid CompanyId { get; set; }
        public bool Install { get; set; }
        public IInstallerClientDetails ClientDetails { get; set; } = new InstallerClientDetails();
    }
}
