/*
 * Logger contract that also exposes the company identifier it logs for.
 */
using System;

namespace Dorvania.Connector.Logging
{
    public interface ICompanyLogger : ILogger
    {
        Guid CompanyId { get; }
    }
}
