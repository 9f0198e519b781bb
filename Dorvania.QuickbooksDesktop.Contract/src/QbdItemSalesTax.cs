namespace Dorvania.QuickbooksDesktop.Contract
{
	#region Using Directives

	using System;
	using System.Collections.Generic;

	#endregion

	/// <summary>
	/// Sales tax catalogue item. It does not implement IQbdItem and uses TimeCreated and
	/// TimeModified rather than DateCreated and DateModified. TaxVendoRef must be kept under that
	/// exact name, because serialised data is matched by member name.
	/// </summary>
	public class QbdItemSalesTax
	{
		#region Properties

		/// <summary>
		/// Gets or sets ListID.
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// Gets or sets TimeCreated.
		/// </summary>
		public DateTime? TimeCreated { get; set; }
		/// <summary>
		/// Gets or sets TimeModified.
		/// </summary>
		public DateTime? TimeModified { get; set; }
		/// <summary>
		/// Gets or sets EditSequence.
		/// </summary>
		public string EditSequence { get; set; }
		/// <summary>
		/// Gets or sets Name.
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// Gets or sets BarCode.
		/// </summary>
		public string BarCode { get; set; }
		/// <summary>
		/// Gets or sets IsActive.
		/// </summary>
		public bool? IsActive { get; set; }
		/// <summary>
		/// Gets or sets ClassRef.
		/// </summary>
		public QbdBaseRef ClassRef { get; set; }
		/// <summary>
		/// Gets or sets ItemDescription.
		/// </summary>
		public string ItemDescription { get; set; }
		/// <summary>
		/// Gets or sets TaxRate.
		/// </summary>
		public double? TaxRate { get; set; }
		/// <summary>
		/// Gets or sets TaxVendorRef.
		/// </summary>
		public QbdBaseRef TaxVendoRef { get; set; }
		/// <summary>
		/// Gets or sets SalesTaxReturnLineRef.
		/// </summary>
		public QbdBaseRef SalesTaxReturnLineRef { get; set; }
		/// <summary>
		/// Gets or sets ExternalGuid.
		/// </summary>
		public string ExternalGuid { get; set; }
		/// <summary>
		/// Gets or sets DataExtRetList.
		/// </summary>
		public IEnumerable<QbdDataExtension> DataExtRetList { get; set; }

		#endregion

	}
}
