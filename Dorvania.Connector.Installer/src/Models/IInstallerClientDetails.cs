/*
 * Contract for settable client details: an id, a name, and logo and icon URLs as strings.
 */
using System;

namespace Dorvania.Connector.Installer.Models
{
    public interface IInstallerClientDetails
    {
        Guid Id { get; set; }
        
        string Name { get; set; }

        string LogoUrl { get; set; }

        string IconUrl { get; set; }
    }
}
