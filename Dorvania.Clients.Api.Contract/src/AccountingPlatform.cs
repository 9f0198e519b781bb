/*
 * Carries one platform's settings as settable properties: its key and name, the source and
 * integration Guids, logo and button image addresses, display and enabled flags, its SourceType,
 * and whether it connects offline.
 */
using System;
#pragma warning disable 1591 // Disable XML comments warning

namespace Dorvania.Clients.Api.Contract
{
    public class AccountingPlatform
    {
        public string Key { get; set; }

        public string Name { get; set; }

        public Guid SourceId { get; set; }

        public Guid IntegrationId { get; set; }

        public string LogoUrl { get; set; }

        public bool Enabled { get; set; }

        public bool DisplayLogo { get; set; }

        public SourceType SourceType { get; set; }

        public string ButtonImageUrl { get; set; }

        public string ButtonHoverImageUrl { get; set; }
        
        public bool IsOfflineConnector { get; set; }
    }
}
