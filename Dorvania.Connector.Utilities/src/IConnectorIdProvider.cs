/*
 * Interface with one member, GetConnectorId, which returns a Guid.
 */
#nullable enable
using System;
using Dorvania.Connector.Hosting;

namespace Dorvania.Connector.Utilities
{
    public interface IConnectorIdProvider
    {
        Guid GetConnectorId();
    }
}
