namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives


	#endregion

	/// <summary>
	/// Discount rate holder with two options. OrType tells whether DiscountRate or
	/// DiscountPercentage applies.
	/// </summary>
	public class QbdItemDiscountRate
	{
		#region Properties

		/// <summary>
		/// Gets or sets Type.
		/// </summary>
		public string Type { get; set; }
		/// <summary>
		/// Gets or sets DiscountRate.
		/// </summary>
		public double? DiscountRate { get; set; }
		/// <summary>
		/// Gets or sets OrType.
		/// </summary>
		public string OrType { get; set; }
		/// <summary>
		/// Gets or sets DiscountPercentage.
		/// </summary>
		public double? DiscountPercentage { get; set; }

		#endregion

	}
}
