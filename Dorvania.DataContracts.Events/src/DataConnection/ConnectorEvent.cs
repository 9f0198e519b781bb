/*
 * Abstract base for connector events that adds a version string; ToString appends the integration
 * id again and the version after DataConnectionEvent's text.
 */
using System;

namespace Dorvania.DataContracts.Events.DataConnection
{
    [Serializable]
    public abstract class ConnectorEvent : DataConnectionEvent
    {
        public string Version { get; set; }

        public override string ToString()
            => $"{base.ToString()} - integration:{IntegrationId} version:{Version}";
    }
}
