/*
 * Marks an update in progress, holding the requested version alongside the inherited Version and
 * appending it to the text.
 */
using System;

namespace Dorvania.DataContracts.Events.DataConnection
{
    [Serializable]
    public class ConnectorUpdatingEvent : ConnectorEvent
    {
        public string RequestedVersion { get; set; }

        public override string ToString()
            => $"{base.ToString()} - requested version:{RequestedVersion}";
    }
}
