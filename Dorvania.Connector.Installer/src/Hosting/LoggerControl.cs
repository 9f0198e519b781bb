/*
 * Mutable holder shared by all installer loggers for the current company id.
 */
using System;

namespace Dorvania.Connector.Installer.Hosting
{
    public class LoggerControl
    {
        /// <summary>
        /// Stays null until a step such as ValidateLicenseStep sets it.
        /// </summary>
        public Guid? CompanyId { get; set; }
    }
}
