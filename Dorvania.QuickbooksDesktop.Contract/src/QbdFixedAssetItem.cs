namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives

	using global::Dorvania.QuickbooksDesktop.Contract.Interfaces;

	using System;
	using System.Collections.Generic;

	#endregion

	/// <summary>
	/// Fixed asset catalogue item. Unlike several other item classes, it does not implement
	/// IHaveSalesTaxCodeRef.
	/// </summary>
	public class QbdFixedAssetItem : IQbdItem
	{
		#region Properties

		/// <summary>
		/// Gets or sets the item type.
		/// </summary>
		public string Type { get; set; }
		/// <summary>
		/// Gets or sets the Id which is an internal qbd id.
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// Gets or sets the created date.
		/// </summary>
		public DateTime? DateCreated { get; set; }
		/// <summary>
		/// Gets or sets the modified date.
		/// </summary>
		public DateTime? DateModified { get; set; }
		/// <summary>
		/// Gets or sets the EditSequence.
		/// </summary>
		public string EditSequence { get; set; }
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// The fields below are nullable. The cost and depreciation figures are doubles.
		/// </summary>
		public string BarCode { get; set; }
		public bool? IsActive { get; set; }
		public QbdBaseRef ClassRef { get; set; }
		public QbdBaseRef AccountRef { get; set; }
		/// <summary>
		/// Sale details for the asset. This stays null when none are given.
		/// </summary>
		public QbdFixedAssetSalesInfo FixedAssetSalesInfo { get; set; }
		public string AssetDescription { get; set; }
		public string Location { get; set; }
		public string PONumber { get; set; }
		public string Notes { get; set; }
		public DateTime? WarrantyExpDate { get; set; }
		public string AssetNumber { get; set; }
		public double? CostBasis { get; set; }
		public double? YearEndAccumulatedDepreciation { get; set; }
		public double? YearEndBookValue { get; set; }
		public string ExternalGuid { get; set; }
		public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
		#endregion
	}
}
