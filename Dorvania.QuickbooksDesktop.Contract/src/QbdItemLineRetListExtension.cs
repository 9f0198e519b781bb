namespace Dorvania.QuickbooksDesktop.Contract
{
    #region Using Directives

    using global::Dorvania.QuickbooksDesktop.Contract.Interfaces;

    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// Item line that carries a sales tax code through IHaveSalesTaxCodeRef. Every value is
    /// nullable.
    /// </summary>
    public sealed class QbdItemLineRetListExtension : IHaveSalesTaxCodeRef
	{
		#region Properties

		/// <summary>
		/// Gets or sets TransactionLineId.
		/// </summary>
		public string TxnLineId { get; set; }
		/// <summary>
		/// Gets or sets ItemRef.
		/// </summary>
		public QbdBaseRef ItemRef { get; set; }
		/// <summary>
		/// Gets or sets InventorySiteRef.
		/// </summary>
		public QbdBaseRef InventorySiteRef { get; set; }
		/// <summary>
		/// Gets or sets InventorySiteLocationRef.
		/// </summary>
		public QbdBaseRef InventorySiteLocationRef { get; set; }
		/// <summary>
		/// Gets or sets OrSerialLotNumber.
		/// </summary>
		public QbdOrSerialLotNumber OrSerialLotNumber { get; set; }
		/// <summary>
		/// Gets or sets Desc.
		/// </summary>
		public string Desc { get; set; }
		/// <summary>
		/// Gets or sets Quantity.
		/// </summary>
		public double? Quantity { get; set; }
		/// <summary>
		/// Gets or sets UnitOfMeasure.
		/// </summary>
		public string UnitOfMeasure { get; set; }
		/// <summary>
		/// Gets or sets OverrideUOMSetRef.
		/// </summary>
		public QbdBaseRef OverrideUOMSetRef { get; set; }
		/// <summary>
		/// Gets or sets Cost.
		/// </summary>
		public double? Cost { get; set; }
		/// <summary>
		/// Gets or sets Amount.
		/// </summary>
		public double? Amount { get; set; }
		/// <summary>
		/// Gets or sets TaxAmount.
		/// </summary>
		public double? TaxAmount { get; set; }
		/// <summary>
		/// Gets or sets CustomerRef.
		/// </summary>
		public QbdBaseRef CustomerRef { get; set; }
		/// <summary>
		/// Gets or sets ClassRef.
		/// </summary>
		public QbdBaseRef ClassRef { get; set; }
		/// <summary>
		/// Required by IHaveSalesTaxCodeRef. If it is renamed or removed, this class no longer
		/// satisfies the interface.
		/// </summary>
		public QbdBaseRef SalesTaxCodeRef { get; set; }
		/// <summary>
		/// Gets or sets BillableStatus.
		/// </summary>
		public string BillableStatus { get; set; }
		/// <summary>
		/// Gets or sets SalesRepRef.
		/// </summary>
		public QbdBaseRef SalesRepRef { get; set; }
		/// <summary>
		/// Gets or sets dataextRetList.
		/// </summary>
		public IEnumerable<QbdDataExtension> DataExtRetList { get; set; }

		#endregion

	}
}
