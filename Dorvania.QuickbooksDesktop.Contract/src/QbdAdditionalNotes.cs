using System;

namespace Dorvania.QuickbooksDesktop.Contract
{
    /// <summary>
    /// One dated note attached to a customer.
    /// </summary>
    public sealed class QbdAdditionalNotes
    {
        /// <summary>
        /// Local time indicating when the note was written
        /// </summary>
        public DateTime? Date { get; set; }

        public string Note { get; set; }

        /// <summary>
        /// Nullable, so a note read without an id keeps null rather than 0.
        /// </summary>
        public int? NoteId { get; set; }
    }
}
