/*
 * Connector event with no added fields; its type alone marks a download.
 */
using System;

namespace Dorvania.DataContracts.Events.DataConnection
{
    [Serializable]
    public class ConnectorDownloadedEvent : ConnectorEvent { }
}
