/*
 * Base Excel generation request, with a flag for regenerating output that already exists.
 */
using System;

namespace Dorvania.DataContracts.Events
{
    [Serializable]
    public class ExcelGenerateAllRequestEvent : Dorvania.Infrastructure.DataAccess.ServiceBus.Event
    {
        public bool RegenerateExisting { get; set; }
    }
}
