using Dorvania.Infrastructure.Serialization;
using Dorvania.DataContracts.Datasets.DataInterfaces;
using Dorvania.DataContracts.Datasets.DataInterfaces.Descriptions;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;


namespace Dorvania.DataContracts.Datasets
{
    /// <summary>
    /// Line of a direct cost or direct income transaction. The three amounts are nullable, so a
    /// line may carry only unit amount and quantity. Nothing here derives SubTotal, TaxAmount or
    /// TotalAmount, so readers must not assume that UnitAmount times Quantity is present. For
    /// example, 3 units at 10.00 gives 30.00 only if the source supplied it. Unlike
    /// InvoiceLineItem, this type has no discount fields. TrackingCategoryRefs starts as an empty
    /// list rather than null.
    /// </summary>
    [DataContract, FieldName("Direct Transaction Line Item")]
    [Description("")]
    public class DirectAccountTransactionLineItem : IDatasetLineItem, IDatasetHasAccountRef, IDatasetHasTaxRateRef, IDatasetItemCanBeTracked, IDatasetHasItemRef
    {
        /// <summary>
        /// Unit description of the product or service.
        /// </summary>
        [DataMember(Order = 100), FieldName("Description")]
        [Description("Friendly name of the goods or services purchased")]
        public string Description { get; set; }

        /// <summary>
        /// It is the unit amount of the product or service. e.g. item price, rate of service.
        /// </summary>
        [DataMember(Order = 200), FieldName("Unit Amount"), Required]
        [Description("The price of each unit of goods or services")]
        public decimal UnitAmount { get; set; }

        /// <summary>
        /// It is the quantity of the product or service. e.g. item quantity, hours worked.
        /// </summary>
        [DataMember(Order = 300), FieldName("Quantity"), Required]
        [Description("The number of units of goods or services purchased")]
        public decimal Quantity { get; set; }

        /// <summary>
        /// The amount of the line, inclusive of discounts but exclusive of tax.
        /// </summary>
        [DataMember(Order = 500), FieldName("Sub Total Amount")]
        [Description("The amount of the line, inclusive of discounts but exclusive of tax")]
        public decimal? SubTotal { get; set; }

        /// <summary>
        /// It is the tax amount of the distinct line item and is deduced from the tax rate.
        /// </summary>
        [DataMember(Order = 600), FieldName("Tax Amount")]
        [Description("The amount of tax for the line")]
        public decimal? TaxAmount { get; set; }


        /// <summary>
        /// The total amount of the line, inclusive of discounts and tax.
        /// </summary>
        [DataMember(Order = 700), FieldName("Total Amount")]
        [Description("The total amount of the line, inclusive of discounts and tax")]
        public decimal? TotalAmount { get; set; }

        /// <summary>
        /// Reference to the nominal account for the line.
        /// </summary>
        [DataMember(Order = 800), FieldName("Nominal Account Reference")]
        [Description("Reference to the nominal account the line item is linked to")]
        public AccountRef AccountRef { get; set; }

        /// <summary>
        /// Reference to the tax rate for the line.
        /// </summary>
        [DataMember(Order = 900), FieldName("Tax Rate Reference")]
        [Description("Reference to the tax rate code the line item is linked to")]
        public TaxRateRef TaxRateRef { get; set; }

        /// <summary>
        /// Reference linked to the item.
        /// </summary>
        [DataMember(Order = 1000), FieldName("Item Reference")]
        [Description("Reference to the product or service type, or inventory item")]
        public ItemRef ItemRef { get; set; }

        /// <summary>
        /// List of tracking category / department information.
        /// </summary>
        [DataMember(Order = 1100), FieldName("Tracking Category References")]
        [Description("A collection of categories this item is being tracked against")]
        public List<TrackingCategoryRef> TrackingCategoryRefs { get; set; } = new List<TrackingCategoryRef>();        
    }
}
