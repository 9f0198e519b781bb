namespace Dorvania.QuickbooksDesktop.Contract
{
    #region Using Directives

    using global::Dorvania.QuickbooksDesktop.Contract.Interfaces;

    using System;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// Sales tax group. ItemSalesTaxReference lists the member tax items as references, not as full
    /// records.
    /// </summary>
    public class QbdItemSalesTaxGroup : IQbdItem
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
        /// The members below are nullable or optional.
        /// </summary>
        public string BarCode { get; set; }
        public bool? IsActive { get; set; }
        public string ItemDescription { get; set; }
        /// <summary>
        /// Holds either sales or purchase details.
        /// </summary>
        public QbdORSalesPurchase ORSalesPurchase { get; set; }
        public string ExternalGuid { get; set; }
        public IEnumerable<QbdBaseRef> ItemSalesTaxReference { get; set; }
        public IEnumerable<QbdDataExtension> DataExtensions { get; set; }

        #endregion
    }
}
