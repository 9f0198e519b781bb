using System;
using System.Collections.Generic;

namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// Groups can only have group members - Specifying this element with one or more group members defines a group line. 
    /// </summary>
    public class QbdCreditNoteLineGroup
    {
        /// <summary>
        /// Line identifier of the group, separate from those of its member lines.
        /// </summary>
        public string TransactionLineId { get; set; }

        public QbdBaseRef ItemGroupRef { get; set; }

        public string Description { get; set; }

        public double? Quantity { get; set; }

        public string UnitOfMeasure { get; set; }

        public QbdBaseRef OverrideUOMSetRef { get; set; }

        public bool? IsPrintItemsInGroup { get; set; }

        /// <summary>
        /// Read as given and not summed from CreditNoteLines here.
        /// </summary>
        public double? TotalAmount { get; set; }

        public DateTime? ServiceDate { get; set; }

        /// <summary>
        /// Member lines of the group.
        /// </summary>
        public IEnumerable<QbdCreditNoteLine> CreditNoteLines { get; set; }

        public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
    }
}
