/*
 * Tracking category list record with an id, names, an active flag and a parent reference. Type is
 * object, and Sublevel is cased differently from SubLevel on the item types.
 */
using System;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public sealed class QbdTrackingCategory
    {
        public object Type { get; set; }
        public string ListID { get; set; }
        public DateTime? TimeCreated { get; set; }
        public DateTime? TimeModified { get; set; }
        public string EditSequence { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }
        public bool? IsActive { get; set; }
        public QbdBaseRef ParentRef { get; set; }
        public int? Sublevel { get; set; }
    }
}
