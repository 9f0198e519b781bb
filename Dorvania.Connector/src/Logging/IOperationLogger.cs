/*
 * Logger contract that also exposes the operation identifier it logs for.
 */
using System;

namespace Dorvania.Connector.Logging
{
    public interface IOperationLogger : ILogger
    {
        Guid OperationId { get; }
    }
}
