namespace Dorvania.QuickbooksDesktop.Contract
{
	/// <summary>
	/// Wrapper that holds a report under Data.
	/// </summary>
	public class QbdJournalData
	{
		#region Properties

		/// <summary>
		/// Gets or sets ReportData.
		/// </summary>
		public QbdReport Data { get; set; }

		#endregion
	}
}
