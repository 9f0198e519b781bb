/*
 * Per-company Excel request with a shard id. It derives from Event directly rather than from the
 * all request, so it has no regenerate flag.
 */
using System;
using System.Collections.Generic;

namespace Dorvania.DataContracts.Events
{
    [Serializable]
    public class ExcelGenerateForCompanyRequestEvent : Dorvania.Infrastructure.DataAccess.ServiceBus.Event
    {
        public Guid CompanyId { get; set; }

        public int ShardId { get; set; }

        public List<string> DataTypes { get; set; } = new List<string>();
    }
}
