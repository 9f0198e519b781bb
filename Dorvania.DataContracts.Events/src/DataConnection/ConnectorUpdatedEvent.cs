/*
 * Connector event with no added fields; its type alone records a completed update.
 */
using System;

namespace Dorvania.DataContracts.Events.DataConnection
{
    [Serializable]
    public class ConnectorUpdatedEvent : ConnectorEvent { }
}
