/*
 * Describes an integration by key, name, Enabled and Allowed flags, and IntegrationType, plus a
 * smaller pairing of an integration Guid with a platform key.
 */
using System;

namespace Dorvania.Clients.Api.Contract
{
    public class Integration
    {
        public string Key { get; set; }

        public string Name { get; set; }

        public bool Enabled { get; set; }

        public bool Allowed { get; set; }

        public IntegrationType IntegrationType { get; set; }
    }

    public class IntegrationDetails
    {
        public Guid IntegrationId { get; set; }
        public string PlatformKey { get; set; }
    }
}
