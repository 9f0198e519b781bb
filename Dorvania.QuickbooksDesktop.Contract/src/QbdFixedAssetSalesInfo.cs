/*
 * Holds sale details for a fixed asset, referenced by QbdFixedAssetItem.FixedAssetSalesInfo; the
 * nullable values stay null when unset.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives

	using System;

	#endregion

	public class QbdFixedAssetSalesInfo
	{
		#region Properties

		/// <summary>
		/// Gets or sets the item type.
		/// </summary>
		public string Type { get; set; }
		public string SalesDescription { get; set; }
		public DateTime? SalesDate { get; set; }
		public double? SalesPrice { get; set; }
		public double? SalesExpense { get; set; }
		#endregion
	}
}
