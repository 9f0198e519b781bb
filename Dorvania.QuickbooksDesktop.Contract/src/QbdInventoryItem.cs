namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives

	using global::Dorvania.QuickbooksDesktop.Contract.Interfaces;

	using System;
	using System.Collections.Generic;

	#endregion

	/// <summary>
	/// Represents an inventory item in Quickbooks Desktop.
	/// </summary>
	public class QbdInventoryItem : IQbdItem, IHaveSalesTaxCodeRef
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
		/// Gets or sets the full name.
		/// </summary>
		public string FullName { get; set; }
		/// <summary>
		/// Gets or sets the bar code.
		/// </summary>
		public string BarCode { get; set; }
		/// <summary>
		/// The members below are nullable. Quantities and costs are doubles, so a missing value
		/// stays null.
		/// </summary>
		public bool? IsActive { get; set; }
		public QbdBaseRef ClassRef { get; set; }
		public QbdBaseRef ParentRef { get; set; }
		public int? SubLevel { get; set; }
		public string ManufacturerPartNumber { get; set; }
		public QbdBaseRef UnitOfMeasureSetRef { get; set; }
		public bool? IsTaxIncluded { get; set; }
		/// <summary>
		/// Required by IHaveSalesTaxCodeRef. If it is renamed or removed, this class no longer
		/// satisfies the interface.
		/// </summary>
		public QbdBaseRef SalesTaxCodeRef { get; set; }
		public string SalesDescription { get; set; }
		public double? SalesPrice { get; set; }
		public QbdBaseRef IncomeAccountRef { get; set; }
		public string PurchaseDescription { get; set; }
		public double? PurchaseCost { get; set; }
		public QbdBaseRef PurchaseTaxCodeRef { get; set; }
		public QbdBaseRef AccountRef { get; set; }
		public QbdBaseRef VendorRef { get; set; }
		public QbdBaseRef AssetAccountRef { get; set; }
		/// <summary>
		/// Inventory-specific field. The assembly item has BuildPoint in its place.
		/// </summary>
		public double? ReorderPoint { get; set; }
		public double? Max { get; set; }
		public double? AverageCost { get; set; }
		public double? QuantityOnOrder { get; set; }
		public double? QuantityOnSalesOrder { get; set; }
		public string ExternalGuid { get; set; }
		public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
		#endregion
	}
}
