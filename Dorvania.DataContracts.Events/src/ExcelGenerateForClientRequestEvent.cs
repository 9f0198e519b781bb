/*
 * Narrows the all-clients request to one client; DataTypes starts as an empty list and is never
 * null unless it is reassigned.
 */
using System;
using System.Collections.Generic;

namespace Dorvania.DataContracts.Events
{
    [Serializable]
    public class ExcelGenerateForClientRequestEvent : ExcelGenerateAllRequestEvent
    {
        public Guid ClientId { get; set; }

        public List<string> DataTypes { get; set; } = new List<string>();
    }
}
