/*
 * A plain mutable data holder pairing an id and key with three optional values that stay null
 * unless set.
 */
using System;

namespace Dorvania.QuickbooksDesktop.Core
{
    public sealed class DatasetRefresh
    {
        public Guid Id { get; set; }
        public string Key { get; set; }
        public int? MonthsToSync { get; set; }
        public DateTime? SyncFromUtc { get; set; }
        public bool? AllowXmlFetch { get; set; }
    }
}
