namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives


	#endregion

	/// <summary>
	/// Holds a debit line and a credit line, and either one can be null.
	/// </summary>
	public class QbdJournalLine
	{
		#region Properties

		/// <summary>
		/// Gets or sets JournalDebitLine.
		/// </summary>
		public QbdJournalDebitLine JournalDebitLine { get; set; }
		/// <summary>
		/// Gets or sets JournalCreditLine.
		/// </summary>
		public QbdJournalCreditLine JournalCreditLine { get; set; }

		#endregion
	}
}
