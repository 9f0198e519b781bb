/*
 * Contract for asynchronously storing one connector event: type info, connector id, optional
 * company id, time, type label and payload.
 */
using System;
using System.Threading.Tasks;
using Dorvania.Connector.Settings;

namespace Dorvania.Connector.Telemetry.Interfaces
{
    public interface IConnectorEventLog
    {
        Task AddAsync(
            ConnectorTypeInfo connectorTypeInfo,
            Guid connectorId,
            Guid? companyId,
            DateTimeOffset eventTime,
            string eventType,
            object eventData);
    }
}
