/*
 * Contract for settable company details: a company id, an Install flag and a nested client details
 * object.
 */
using System;

namespace Dorvania.Connector.Installer.Models
{
    public interface IInstallerCompanyDetails
    {
        Guid CompanyId { get; set; }

        bool Install { get; set; }
        IInstallerClientDetails ClientDetails { get; set; }
    }
}
