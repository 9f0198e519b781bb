namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives

	#endregion

	/// <summary>
	/// Holds an amount or a rate percent. OrType says which of the two applies.
	/// </summary>
	public class QbdOrDiscountLine
	{
		#region Properties

		/// <summary>
		/// Gets or sets Amount.
		/// </summary>
		public double? Amount { get; set; }
		/// <summary>
		/// Gets or sets RatePercent.
		/// </summary>
		public double? RatePercent { get; set; }
		/// <summary>
		/// Gets or sets OrType.
		/// </summary>
		public string OrType { get; set; }

		#endregion

	}
}
