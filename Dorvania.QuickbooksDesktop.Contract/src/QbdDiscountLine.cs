namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives


	#endregion

	/// <summary>
	/// Discount applied to an invoice. ORDiscountLineRet holds either an amount or a rate percent.
	/// </summary>
	public class QbdDiscountLine
	{
		#region Properties

		/// <summary>
		/// Gets or sets AccountRef.
		/// </summary>
		public QbdBaseRef AccountRef { get; set; }
		/// <summary>
		/// Gets or sets IsTaxable.
		/// </summary>
		public bool? IsTaxable { get; set; }
		/// <summary>
		/// Gets or sets ORDiscountLineRet.
		/// </summary>
		public QbdOrDiscountLine ORDiscountLineRet { get; set; }

		#endregion
	}
}
