/*
 * Mutable client details for the installer; Id is the value that InstallContext.ClientId returns.
 */
using System;

namespace Dorvania.Connector.Installer.Models
{
    public sealed class InstallerClientDetails : IInstallerClientDetails
    {
        public Guid Id { get; set; }
        public string? Name { get; set; }
        public string? LogoUrl { get; set; }
        public string? IconUrl { get; set; }
    }
}
