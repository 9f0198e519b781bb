namespace Dorvania.QuickbooksDesktop.Contract
{
    #region Using Directives

    using global::Dorvania.QuickbooksDesktop.Contract.Interfaces;

    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// Expense line that carries a sales tax code through IHaveSalesTaxCodeRef. Apart from the
    /// references and lists, every value is nullable.
    /// </summary>
    public sealed class QbdExpenseLineExtension: IHaveSalesTaxCodeRef
    {
		#region Properties

		/// <summary>
		/// Gets or sets TransactionLineId.
		/// </summary>
        public string TxnLineId { get; set; }
		/// <summary>
		/// Gets or sets AccountRef.
		/// </summary>
        public QbdBaseRef AccountRef { get; set; }
		/// <summary>
		/// Gets or sets Amount.
		/// </summary>
        public double? Amount { get; set; }
		/// <summary>
		/// Gets or sets Memo.
		/// </summary>
        public string Memo { get; set; }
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
		/// Gets or sets dataext.
		/// </summary>
        public IEnumerable<QbdDataExtension> DataExt { get; set; }

		#endregion
	}
}
