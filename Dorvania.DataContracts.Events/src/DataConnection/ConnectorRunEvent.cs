/*
 * Connector event with no added fields; its type alone records a run.
 */
using System;

namespace Dorvania.DataContracts.Events.DataConnection
{
    [Serializable]
    public class ConnectorRunEvent : ConnectorEvent { }
}
