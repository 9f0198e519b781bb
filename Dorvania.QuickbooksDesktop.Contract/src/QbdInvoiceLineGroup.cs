namespace Dorvania.QuickbooksDesktop.Contract
{
    #region Using Directives

    using System;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// Group of invoice lines that share an item group reference. TotalAmount covers the whole
    /// group.
    /// </summary>
    public sealed class QbdInvoiceLineGroup
	{
		#region Properties

		/// <summary>
		/// Gets or sets dataExtensions.
		/// </summary>
		public IEnumerable<QbdDataExtension> DataExtensions { get; set; }
		/// <summary>
		/// Gets or sets Description.
		/// </summary>
		public string Description { get; set; }
		/// <summary>
		/// Gets or sets InvoiceLines.
		/// </summary>
		public IEnumerable<QboInvoiceLine> InvoiceLines { get; set; }
		/// <summary>
		/// Gets or sets IsPrintItemsInGroup.
		/// </summary>
		public bool? IsPrintItemsInGroup { get; set; }
		/// <summary>
		/// Gets or sets ItemGroupRef.
		/// </summary>
		public QbdBaseRef ItemGroupRef { get; set; }
		/// <summary>
		/// Gets or sets OverrideUomSetRef.
		/// </summary>
		public QbdBaseRef OverrideUomSetRef { get; set; }
		/// <summary>
		/// Gets or sets Quantity.
		/// </summary>
		public double? Quantity { get; set; }
		/// <summary>
		/// Gets or sets ServiceDate.
		/// </summary>
		public DateTime? ServiceDate { get; set; }
		/// <summary>
		/// Gets or sets TotalAmount.
		/// </summary>
		public double? TotalAmount { get; set; }
		/// <summary>
		/// Gets or sets TransactionLineId.
		/// </summary>
		public string TransactionLineId { get; set; }
		/// <summary>
		/// Gets or sets UnitOfMeasure.
		/// </summary>
		public string UnitOfMeasure { get; set; }

		#endregion

	}
}
